// Заглушка (stand-in) netDxf.Entities.EntityObject: объект DXF, CodeName — его тип ("MTEXT", "LINE"...)
using System.Globalization;

namespace netDxf.Entities
{
    public class EntityObject
    {
        public string CodeName { get; }
        public Vector3 Position;
        public EntityObject(string codeName) { CodeName = codeName; }

        // Код 10/20/30 — точка вставки
        internal virtual void Read(string code, string value)
        {
            double.TryParse(value.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out double d);
            if (code == "10") Position.X = d;
            else if (code == "20") Position.Y = d;
            else if (code == "30") Position.Z = d;
        }
    }
}
