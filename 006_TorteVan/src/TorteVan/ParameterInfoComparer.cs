using System.Collections.Generic;

namespace TorteVan
{
    /// <summary>
    /// Параметры равны, если совпадают имя, тип хранения и идентификатор (GUID общего параметра или id)
    /// </summary>
    public class ParameterInfoComparer : IEqualityComparer<ParameterInfo>
    {
        public bool Equals(ParameterInfo x, ParameterInfo y)
        {
            if (x == null || y == null) return x == y;
            return x.parameterName == y.parameterName && x.storageType == y.storageType && x.parameterId == y.parameterId;
        }

        public int GetHashCode(ParameterInfo obj)
        {
            return (obj.parameterName + "|" + obj.parameterId).GetHashCode();
        }
    }
}
