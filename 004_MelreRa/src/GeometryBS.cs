/*
 * Adds straight model lines to a Revit document, which needs an open transaction. Each public
 * method gets a bounded line, finds a plane that holds it with PlaneThroughLine, builds a sketch
 * plane on it, then creates the model curve.
 */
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
        public static void DrawLineByPoint(Document _doc, XYZ point)
        {
            // The line runs one internal unit along +X from the given point.
            var direction = new XYZ(1, 0, 0);
            Line line = Line.CreateBound(point, point + direction);
            // The plane passes through the line's two endpoints and the origin, so it holds the
            // line. If the line's extension runs through the origin, another plane holding the
            // line is used instead.
            Plane plane = PlaneThroughLine(line);
            SketchPlane sketchPlane = SketchPlane.Create(_doc, plane);
            ModelLine modelLine = _doc.Create.NewModelCurve(line, sketchPlane) as ModelLine;
        }
        private static Plane PlaneThroughLine(Line l)
        {
            XYZ p0 = l.GetEndPoint(0);
            XYZ dir = l.Direction;
            // The cross product is perpendicular to both the direction and p0, so the plane holds
            // the line and the origin. For example, dir (1,0,0) and p0 (0,2,0) give (0,0,2), the
            // plane z=0.
            XYZ normal = dir.CrossProduct(p0);
            if (normal.IsZeroLength()) normal = dir.CrossProduct(XYZ.BasisZ);
            // Reached only when dir is parallel to Z, which makes the Z fallback zero.
            if (normal.IsZeroLength()) normal = dir.CrossProduct(XYZ.BasisX);
            return Plane.CreateByNormalAndOrigin(normal.Normalize(), p0);
        }
        public static ModelLine DrawLine(Document _doc, Line l)
        {
            Plane plane = PlaneThroughLine(l);
            SketchPlane sketchPlane = SketchPlane.Create(_doc, plane);
            ModelLine modelLine = _doc.Create.NewModelCurve(l, sketchPlane) as ModelLine;
            return modelLine;
        }
        public static void DrawLineByTwoPoints(Document _doc, XYZ point, XYZ point1)
        {
            // Coincident or too-close points make CreateBound throw.
            Line line = Line.CreateBound(point, point1);
            Plane plane = PlaneThroughLine(line);
            SketchPlane sketchPlane = SketchPlane.Create(_doc, plane);
            ModelLine modelLine = _doc.Create.NewModelCurve(line, sketchPlane) as ModelLine;
        }
    }
}
