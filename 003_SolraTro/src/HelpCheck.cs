using System.Linq;
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace SolraTro
{
    // Вспомогательный класс с функциями определения заполненности параметров

    public static class HelpCheck
    {
        public static Parameter par;

        public static bool CheckFillParameter(Element el, Element elType, string parName, List<Parameter> ListParIns)
        {

            par = ListParIns.Where(x => x.Definition.Name == parName).FirstOrDefault();
            if (par != null)
            {
                if ((par.HasValue) && (!(par.StorageType == StorageType.String)))
                    return true;
                if (par.StorageType == StorageType.String)
                {
                    string valuePar = par.AsString();
                    if (!string.IsNullOrEmpty(valuePar))
                        return true;
                }
            }

            return false;
        }
    }
}
