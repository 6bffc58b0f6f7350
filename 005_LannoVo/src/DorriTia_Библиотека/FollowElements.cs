using System;
using System.Globalization;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExtensibleStorage;

namespace DorriTia_Библиотека
{
    /// <summary>
    /// Элемент, следующий за основой (перемычка за проемом): в хранилище элемента - UniqueId основы и смещение от нее.
    /// Связь пишет Link, при изменении положения основы ее элементы переносит MoveDependents (из обновителя)
    /// </summary>
    public static class FollowElements
    {
        static readonly Guid guid = new Guid("6B3C4D2E-8F1A-4C5B-9E7D-2A1B3C4D5E6F");

        static Schema GetSchema()
        {
            Schema schema = Schema.Lookup(guid);
            if (schema != null) return schema;
            SchemaBuilder sb = new SchemaBuilder(guid);
            sb.SetReadAccessLevel(AccessLevel.Public);
            sb.AddSimpleField("HostUniqueId", typeof(string));
            sb.AddSimpleField("Offset", typeof(string));
            sb.SetSchemaName("DorriTiaFollowHost");
            return sb.Finish();
        }

        /// <summary>
        /// Запомнить основу и смещение точки элемента от точки основы
        /// </summary>
        public static void Link(Element host, Element dependent)
        {
            XYZ offset = ((LocationPoint)dependent.Location).Point - ((LocationPoint)host.Location).Point;
            Entity ent = new Entity(GetSchema());
            ent.Set("HostUniqueId", host.UniqueId);
            ent.Set("Offset", string.Join(";", new[] { offset.X, offset.Y, offset.Z }.Select(x => x.ToString(CultureInfo.InvariantCulture))));
            dependent.SetEntity(ent);
        }

        /// <summary>
        /// Перенести связанные с основой элементы так, чтобы смещение от основы сохранилось
        /// </summary>
        public static void MoveDependents(Element host)
        {
            if (!(host.Location is LocationPoint lp)) return;
            Schema schema = GetSchema();
            foreach (FamilyInstance fi in new FilteredElementCollector(host.Document).OfClass(typeof(FamilyInstance)).Cast<FamilyInstance>())
            {
                Entity ent = fi.GetEntity(schema);
                if (!ent.IsValid() || ent.Get<string>("HostUniqueId") != host.UniqueId || !(fi.Location is LocationPoint fp)) continue;
                double[] o = ent.Get<string>("Offset").Split(';').Select(x => double.Parse(x, CultureInfo.InvariantCulture)).ToArray();
                XYZ move = lp.Point + new XYZ(o[0], o[1], o[2]) - fp.Point;
                if (!move.IsZeroLength())
                    ElementTransformUtils.MoveElement(host.Document, fi.Id, move);
            }
        }
    }
}
