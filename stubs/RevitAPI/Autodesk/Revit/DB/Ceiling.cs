// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.Ceiling.
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public class Ceiling : CeilingAndFloor
    {
        public Ceiling(Document document) : base(document) { Category = Category.GetCategory(document, BuiltInCategory.OST_Ceilings); }
        public static Ceiling Create(Document document, IList<CurveLoop> profile, ElementId ceilingTypeId, ElementId levelId) =>
            Create(new Ceiling(document), document, profile, ceilingTypeId, levelId, BuiltInParameter.CEILING_HEIGHTABOVELEVEL_PARAM);
    }
}
