using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExtensibleStorage;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using Newtonsoft.Json;
using System.IO;
using System.Net.Http;
using System.Net.Sockets;
using System.Runtime;
using System.Windows.Interop;
using Application = Autodesk.Revit.ApplicationServices.Application;
using Line = Autodesk.Revit.DB.Line;
using Plane = Autodesk.Revit.DB.Plane;
using Point = Autodesk.Revit.DB.Point;

namespace MelreRa
{
    public class GeometryBS
    {
        /// <summary>
        /// Every call creates a new sketch plane in the document.
        /// </summary>
        public static void DrawLineByPoint(Document _doc, XYZ point)
        {
            var direction = new XYZ(1, 0, 0);
            // The line is one unit long and parallel to X, ending at point plus (1,0,0). For
            // example, (2,3,0) gives (3,3,0).
            Line line = Line.CreateBound(point, point + direction);
            // The plane passes through the line's two endpoints and the origin, so it holds the
            // line. If the line's extension runs through the origin, the three points are
            // collinear and no plane can be made.
            Plane plane = Plane.CreateByThreePoints(line.Tessellate()[0], line.Tessellate()[1], new XYZ(0, 0, 0));
            SketchPlane sketchPlane = SketchPlane.Create(_doc, plane);
            ModelLine modelLine = _doc.Create.NewModelCurve(line, sketchPlane) as ModelLine;
        }
        public static ModelLine DrawLine(Document _doc, Line l)
        {
            // The first two tessellation points of a straight bound line are its endpoints.
            Plane plane = Plane.CreateByThreePoints(l.Tessellate()[0], l.Tessellate()[1], new XYZ(0, 0, 0));
            SketchPlane sketchPlane = SketchPlane.Create(_doc, plane);
            ModelLine modelLine = _doc.Create.NewModelCurve(l, sketchPlane) as ModelLine;
            return modelLine;
        }
        public static void DrawLineByTwoPoints(Document _doc, XYZ point, XYZ point1)
        {
            Line line = Line.CreateBound(point, point1);
            Plane plane = Plane.CreateByThreePoints(line.Tessellate()[0], line.Tessellate()[1], new XYZ(0, 0, 0));
            SketchPlane sketchPlane = SketchPlane.Create(_doc, plane);
            ModelLine modelLine = _doc.Create.NewModelCurve(line, sketchPlane) as ModelLine;
        }
    }
}
