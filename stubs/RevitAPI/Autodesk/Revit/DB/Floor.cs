// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.Floor.
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public class Floor : CeilingAndFloor
    {
        public Floor(Document document) : base(document) { Category = Category.GetCategory(document, BuiltInCategory.OST_Floors); }
        public static Floor Create(Document document, IList<CurveLoop> profile, ElementId floorTypeId, ElementId levelId) =>
            Create(new Floor(document), document, profile, floorTypeId, levelId, BuiltInParameter.FLOOR_HEIGHTABOVELEVEL_PARAM);
    }
}
