using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExtensibleStorage;

namespace DorriTia_Библиотека
{
    /// <summary>
    /// Высота от пола (MelreRa): расстояние от точки элемента до перекрытия снизу и до потолка сверху по лучу на 3D виде,
    /// запись в параметры. С автопересчетом настройки хранятся в элементе, и Recalculate (из обновителя) считает заново
    /// </summary>
    public static class HeightFromFloorHelper
    {
        static readonly Guid guid = new Guid("3E7A9C51-2B6D-4F08-A1C4-9D5E8B7F6A21");

        static Schema GetSchema()
        {
            Schema schema = Schema.Lookup(guid);
            if (schema != null) return schema;
            SchemaBuilder sb = new SchemaBuilder(guid);
            sb.SetReadAccessLevel(AccessLevel.Public);
            foreach (string f in new[] { "View", "Categories", "Point", "ParFloor", "ParCeiling" })
                sb.AddSimpleField(f, typeof(string));
            sb.SetSchemaName("DorriTiaHeightFromFloor");
            return sb.Finish();
        }

        /// <summary>
        /// pointMode: 1 - точка вставки, 2 - верх, 3 - низ, 4 - до пола по низу, до потолка по верху.
        /// Пустое имя параметра - это расстояние не пишется. Возвращает false, если луч ничего не нашел
        /// </summary>
        public static bool Calculate(Element el, View3D view, List<BuiltInCategory> cats, int pointMode, string parFloor, string parCeiling)
        {
            BoundingBoxXYZ bb = el.get_BoundingBox(null);
            XYZ insert = el.Location is LocationPoint lp ? lp.Point : el.Location is LocationCurve lc ? lc.Curve.Evaluate(0.5, true) : null;
            if (bb == null && insert == null) return false;
            XYZ center = insert ?? (bb.Min + bb.Max) / 2;
            XYZ top = bb == null ? center : new XYZ(center.X, center.Y, bb.Max.Z);
            XYZ bottom = bb == null ? center : new XYZ(center.X, center.Y, bb.Min.Z);
            XYZ pFloor = pointMode == 2 ? top : pointMode == 1 ? center : bottom;
            XYZ pCeiling = pointMode == 3 ? bottom : pointMode == 1 ? center : top;
            ReferenceIntersector ri = new ReferenceIntersector(new ElementMulticategoryFilter(cats), FindReferenceTarget.All, view) { FindReferencesInRevitLinks = true };
            bool found = false;
            if (!string.IsNullOrEmpty(parFloor) && ri.FindNearest(pFloor, -XYZ.BasisZ) is ReferenceWithContext down)
                found |= el.LookupParameter(parFloor)?.Set(down.Proximity) ?? false;
            if (!string.IsNullOrEmpty(parCeiling) && ri.FindNearest(pCeiling, XYZ.BasisZ) is ReferenceWithContext up)
                found |= el.LookupParameter(parCeiling)?.Set(up.Proximity) ?? false;
            return found;
        }

        /// <summary>
        /// Запомнить в элементе настройки расчета для автопересчета
        /// </summary>
        public static void Store(Element el, View3D view, List<BuiltInCategory> cats, int pointMode, string parFloor, string parCeiling)
        {
            Entity ent = new Entity(GetSchema());
            ent.Set("View", view.Name);
            ent.Set("Categories", string.Join(",", cats.Select(x => ((int)x).ToString())));
            ent.Set("Point", pointMode.ToString());
            ent.Set("ParFloor", parFloor ?? "");
            ent.Set("ParCeiling", parCeiling ?? "");
            el.SetEntity(ent);
        }

        /// <summary>
        /// Пересчет по настройкам, запомненным в элементе (для элементов без них ничего не делает)
        /// </summary>
        public static void Recalculate(Element el)
        {
            Entity ent = el.GetEntity(GetSchema());
            if (!ent.IsValid()) return;
            View3D view = new FilteredElementCollector(el.Document).OfClass(typeof(View3D)).Cast<View3D>().FirstOrDefault(x => !x.IsTemplate && x.Name == ent.Get<string>("View"));
            if (view == null) return;
            List<BuiltInCategory> cats = ent.Get<string>("Categories").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(x => (BuiltInCategory)int.Parse(x)).ToList();
            Calculate(el, view, cats, int.Parse(ent.Get<string>("Point")), ent.Get<string>("ParFloor"), ent.Get<string>("ParCeiling"));
        }
    }
}
