/*
 * Lets the user click points in a room and places two dimensions at each click: one between the
 * nearest walls in +Y and −Y, one between those in −X and +X. Execute checks the license and logs
 * a usage record. It then finds the 3D view named in the settings and isolates its walls there.
 * Next it loops over point picks, and each pick commits its own transaction. Getedge casts a ray
 * through that 3D view to pick a wall edge, and Getrefer turns its result into a dimension
 * reference.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System;
using System.Collections.Generic;
using System.Linq;
using ElriBex;
using Torrefen;
using GARDELIX;

namespace BriraRel
{


    [Transaction(TransactionMode.Manual)]
    public class PlaceDimRoom : IExternalCommand
    {
        /// <summary>
        /// Set in Execute before Getedge runs, since Getedge reads doc and the active view.
        /// </summary>
        UIDocument uidoc;
        Document doc;
        FrmArchSetting f1;

        public Result Execute(Autodesk.Revit.UI.ExternalCommandData commandData, ref string message,
         Autodesk.Revit.DB.ElementSet elements)
        {
            Autodesk.Revit.UI.UIApplication app = commandData.Application;

            uidoc = app.ActiveUIDocument;
            Autodesk.Revit.ApplicationServices.Application app1 = app.Application;

            doc = uidoc.Document;
            string prname = "BriraRel";
            // Codes 1, −1, 2 and 3 let the command run. Any other code opens the activation form
            // and returns Failed.
            int lpr = LicWorker.IsLicValid(prname);
            if (Math.Abs(lpr) == 1 || lpr == 2 || lpr == 3)
            {

                var statPlugin = new StatPlugin();
                statPlugin.dat = DateTime.Now.Date;
                statPlugin.cnt = 1;
                statPlugin.pluginname = "2.Архитектура: Размеры помещения";
                DBStat.SaveStatPlugin(statPlugin);
                using (Transaction t = new Transaction(doc))
                {
                    Config config = new Config("");
                    // The saved setting holds the name of the 3D view used for ray casting. If no
                    // non-template 3D view has that name, view3D stays null below.
                    string Znachtb1cbx1 = config.Read("FrmSettingFinishingtb2cbx1", "");
                    var coll = new FilteredElementCollector(doc).OfClass(typeof(View3D)).WhereElementIsNotElementType().ToElements();


                    View3D view3D = coll
                        .Where(x => x is View3D && !((View3D)x).IsTemplate && x.Name == Znachtb1cbx1)
                        .Select(x => (View3D)x)
                        .FirstOrDefault();

                    // Without a usable 3D view the settings form opens on its second tab so the
                    // user can choose one. The command still returns Succeeded.
                    if (view3D == null) { System.Windows.Forms.MessageBox.Show(TR.GT("Выберите 3D вид в проекте для работы плагина")); f1 = new FrmArchSetting(doc, ""); f1.tabControl1.SelectTab(f1.tabControl1.TabPages[1]); f1.ShowDialog(); return Result.Succeeded; }


                    t.Start(prname + TR.GT(" Изолируем стены на 3д виде"));
                    // Isolating only walls on the 3D view makes the later ReferenceIntersector
                    // rays hit walls rather than other elements.
                    var MepInsulElIds = new FilteredElementCollector(doc, view3D.Id).OfCategory(BuiltInCategory.OST_Walls).WhereElementIsNotElementType().ToElementIds();
                    view3D.IsolateElementsTemporary(MepInsulElIds);
                    t.Commit();
                    // The counter rises only after a committed pick, so at most 500 pairs of
                    // dimensions are placed. Pressing Esc during PickPoint ends the command.
                    for (int i = 0; i < 500; )
                    {
                        try
                        {
                            t.Start(prname + TR.GT("Проставление размеров помещения"));

                            XYZ r2 = uidoc.Selection.PickPoint(TR.GT("Укажите точку"));

                            ReferenceArray ra1 = new ReferenceArray();

                            ReferenceArray ra2 = new ReferenceArray();

                            object edM1P0;
                            object edM1P1;
                            object edM0P0;
                            object edM0P1;

                            // Rays go +Y, −Y, −X and +X from the picked point. Each pair feeds one
                            // dimension.
                            edM1P0 = Getedge(r2, view3D, new XYZ(0, 1, 0));
                            edM1P1 = Getedge(r2, view3D, new XYZ(0, -1, 0));
                            edM0P0 = Getedge(r2, view3D, new XYZ(-1, 0, 0));
                            edM0P1 = Getedge(r2, view3D, new XYZ(1, 0, 0));



                            var edM1P0r = Getrefer(edM1P0);
                            var edM1P1r = Getrefer(edM1P1);
                            ra1.Append(edM1P0r);
                            ra1.Append(edM1P1r);
                            // The dimension line runs parallel to Y through the picked point. It
                            // is raised by 100000/25400, about 3.94 feet in Revit internal units.
                            Line myLineXm = Line.CreateBound(new XYZ(r2.X, r2.Y, r2.Z + 100000.0 / 25400), new XYZ(r2.X, r2.Y + 1, r2.Z + 100000.0 / 25400));

                            Dimension dim1 = doc.Create.NewDimension(doc.ActiveView, myLineXm, ra1);


                            var edM0P0r = Getrefer(edM0P0);
                            var edM0P1r = Getrefer(edM0P1);
                            ra2.Append(edM0P0r);
                            ra2.Append(edM0P1r);
                            Line myLineYm = Line.CreateBound(new XYZ(r2.X, r2.Y, r2.Z + 100000.0 / 25400), new XYZ(r2.X + 1, r2.Y, r2.Z + 100000.0 / 25400));

                            Dimension dim2 = doc.Create.NewDimension(doc.ActiveView, myLineYm, ra2);
                            i++;
                            t.Commit();
                        }

                        catch (Autodesk.Revit.Exceptions.OperationCanceledException)
                        {
                            return Result.Succeeded;
                        }
                        catch
                        {
                            System.Windows.Forms.MessageBox.Show(TR.GT("Что-то я не могу найти стенки, кликните в другом месте"));

                            return Result.Succeeded;
                        }
                    }
                }
                return Result.Succeeded;
            }
            else
            {
                var frmAct = new Torrefen.FActivateN(prname);
                frmAct.ShowDialog();
                frmAct.Dispose();
                return Result.Failed;
            }

        }
        /// <summary>
        /// Returns either the Edge or its start-point Reference, and Getrefer accepts both. It
        /// casts a ray from P1 along Dir in view3D, takes the hit element's solids, and picks the
        /// edge whose curve lies closest to P1.
        /// </summary>
        public object Getedge(XYZ P1, View3D view3D, XYZ Dir)
        {
            ReferenceIntersector refIntersector = new ReferenceIntersector(view3D);
            ReferenceWithContext refWithContext = refIntersector.FindNearest(P1, Dir);
            Element element = doc.GetElement(refWithContext.GetReference());
            double distance = refWithContext.Proximity;


            Options options = new Options();
            // ComputeReferences must be on, or edge references would be null and NewDimension
            // could not use them.
            options.ComputeReferences = true;
            options.View = doc.ActiveView;
            options.IncludeNonVisibleObjects = false;

            GeometryElement geomElem = element.get_Geometry(options);
            List<Edge> edg = new List<Edge>();
            foreach (var geomObj in geomElem)
            {

                if (geomObj is Solid)
                {

                    Solid solid = geomObj as Solid;
                    EdgeArray eArr = solid.Edges;
                    foreach (Edge e in eArr)
                    {
                        edg.Add(e);
                    }
                }
            }

            Edge nearestEdge = null;
            double minDistance = 1000000000;

            foreach (Edge edge in edg)
            {
                Curve curve = edge.AsCurve();
                double edgeDistance = curve.Distance(P1);

                if (edgeDistance < minDistance)
                {
                    nearestEdge = edge;
                    minDistance = edgeDistance;
                }
            }

            // The first two tessellation points give the edge direction.
            XYZ EdgeP0 = new XYZ(nearestEdge.Tessellate()[0].X, nearestEdge.Tessellate()[0].Y, nearestEdge.Tessellate()[0].Z);
            XYZ EdgeP1 = new XYZ(nearestEdge.Tessellate()[1].X, nearestEdge.Tessellate()[1].Y, nearestEdge.Tessellate()[1].Z);
            Line line = Line.CreateBound(EdgeP0, EdgeP1);
            XYZ edgeVec = line.Direction.Normalize();

            // AngleTo gives radians from 0 to π, so angl runs from 0 to 360. For example, a
            // perpendicular edge (π/2) gives 180, and a parallel edge gives 0.
            double angl = (Dir.AngleTo(edgeVec)) / Math.PI * 360;

            // Edges at a rounded 0 or 180 are returned whole. All others yield the reference of
            // their endpoint 0.
            if (Math.Round(angl) == 180 || Math.Round(angl) == 0)
            {
                return nearestEdge;
            }
            else
            {
                return nearestEdge.GetEndPointReference(0);
            }
        }

        /// <summary>
        /// Returns the Edge's reference or the Reference itself, and null for any other object.
        /// </summary>
        public Reference Getrefer(object ed)
        {
            Reference ran = null;
            if (ed is Edge)
            {
                Edge e = ed as Edge;
                ran = e.Reference;
            }

            if (ed is Reference)
            {
                Reference r = ed as Reference;
                ran = r;
            }
            return ran;
        }

    }
}
