/*
 * Adjusts the vertical limits of Revit rooms so that each one reaches the floors, ceilings, roofs
 * or foundations found above and below it. Execute checks the license state, logs a usage record,
 * collects any rooms already selected, and opens a dialog whose OK button is wired to Ok_Click.
 * Ok_Click reads the dialog's view, category and level choices and uses the selected rooms, or
 * collects rooms itself if none were selected. It casts vertical rays from the room's non-vertical
 * faces and writes the lowest and highest hits into the lower and upper offsets, all inside one
 * transaction. The command instance shares the document, the dialog and the room list between the
 * two methods.
 */
using DorriTia_AR;
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.UI;
using Torrefen;
using App = Autodesk.Revit.ApplicationServices.Application;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Selection;
using System.Windows.Forms;

namespace BriraRel
{
    /// <summary>
    /// Manual mode is needed because Ok_Click opens and commits its own transaction while the
    /// dialog is showing.
    /// </summary>
    [Autodesk.Revit.Attributes.Transaction(Autodesk.Revit.Attributes.TransactionMode.Manual)]
    public class StretchSpaces : IExternalCommand
    {
        private UIDocument uidoc;
        private Document doc;
        private FrmStretchSpaces f1;
        /// <summary>
        /// Rooms to process, filled in Execute from the selection; Ok_Click replaces it only when
        /// it is still empty when OK is clicked.
        /// </summary>
        List<Element> AllSpaces = new List<Element>();
        public Autodesk.Revit.UI.Result Execute(ExternalCommandData commandData, ref string message, Autodesk.Revit.DB.ElementSet elements)
        {
            UIApplication uiapp = commandData.Application;
            uidoc = uiapp.ActiveUIDocument;
            Autodesk.Revit.ApplicationServices.Application app = uiapp.Application;
            doc = uidoc.Document;
            string pluginName = "BriraRel";
            // The command continues only for states 1, -1, 2 or 3; any other value shows the
            // activation dialog and ends the command as Failed.
            int licState = LicWorker.IsLicValid(pluginName);
            if (Math.Abs(licState) != 1 && licState != 2 && !(licState == 3))
            {
                using (FActivateN lic = new FActivateN(pluginName))
                {
                    lic.ShowDialog();
                }

                return Autodesk.Revit.UI.Result.Failed;
            }
            // Records one use of this command, dated today, before any work is done.
            ElriBex.StatPlugin sp = new ElriBex.StatPlugin();
            sp.dat = DateTime.Now.Date;
            sp.cnt = 1;
            sp.pluginname = "2.Архитектура: Растянуть помещения";
            ElriBex.DBStat.SaveStatPlugin(sp);

            AllSpaces = new List<Element>();
            Selection selection = uidoc.Selection;

            ICollection<ElementId> selectedIds = selection.GetElementIds();
            // Keeps only selected ids that resolve to an element in the Rooms category, so other
            // selected elements are ignored.
            AllSpaces = selectedIds.Where(x => doc.GetElement(x) != null && doc.GetElement(x).Category != null && doc.GetElement(x).Category.Id == Category.GetCategory(doc, BuiltInCategory.OST_Rooms).Id).Select(x => doc.GetElement(x)).ToList();
            int i = AllSpaces.Count;
            f1 = new FrmStretchSpaces(doc, uidoc, i);
            // The handler runs while the modal dialog is open, so it reads the dialog's controls
            // directly through f1.
            f1.btnOk.Click += Ok_Click;
            f1.ShowDialog();
            return Autodesk.Revit.UI.Result.Succeeded;
        }
        private void Ok_Click(object sender, EventArgs e)
        {
            using (Transaction t = new Transaction(doc))
            {
                // Every early return below leaves the using block without Commit, so disposing the
                // transaction rolls back and nothing is changed.
                t.Start("BriraRel" + TR.GT(" Растягивание помещений"));
                IList<Element> views = new FilteredElementCollector(doc).OfClass(typeof(View3D)).WhereElementIsNotElementType().ToElements();
                // ReferenceIntersector needs a 3D view; the first non-template 3D view whose name
                // matches the dialog's text is used, and a missing match stops the command.
                View3D view3D = views.Where(x => x is View3D && !((View3D)x).IsTemplate && x.Name == f1.cbx3.Text).Select(x => (View3D)x).FirstOrDefault();
                if (view3D == null)
                {
                    MessageBox.Show(TR.GT("Не найден вид ") + f1.cbx3.Text);
                    return;
                }
                // Each ticked checkbox adds one category the rays may hit; rays pass through
                // elements of any category left out.
                List<BuiltInCategory> bicats = new List<BuiltInCategory>();
                if( f1.chbx1.Checked)
                {
                    bicats.Add(BuiltInCategory.OST_Floors);
                }
                if (f1.chbx2.Checked)
                {
                    bicats.Add(BuiltInCategory.OST_Ceilings);
                }
                if (f1.chbx3.Checked)
                {
                    bicats.Add(BuiltInCategory.OST_Roofs);
                }
                if (f1.chbx4.Checked)
                {
                    bicats.Add(BuiltInCategory.OST_StructuralFoundation);
                }
                if (bicats.Count == 0)
                {
                    MessageBox.Show(TR.GT("Не выбраны категории для поиска пересечений!"));
                    return;
                }
                // Hits are searched in elements of the chosen categories, including geometry in
                // linked models, and only elements visible in the chosen view count.
                ElementMulticategoryFilter filter = new ElementMulticategoryFilter(bicats);
                ReferenceIntersector refIntersector = new ReferenceIntersector(filter, FindReferenceTarget.All, view3D);
                refIntersector.FindReferencesInRevitLinks = true;
                // Rooms are gathered from the model only when nothing usable was selected; a
                // non-empty selection takes priority over the level options.
                if (AllSpaces.Count == 0)
                {
                    if (f1.rbtAllLevels.Checked)
                    {
                        // Rooms with zero area are skipped, and a room is also skipped when its
                        // name contains any token from the exception box, which is split on ';'
                        // with empty entries dropped; for example, "Shaft;Stair" excludes "Stair
                        // 2".
                        AllSpaces = new FilteredElementCollector(doc).OfCategory(BuiltInCategory.OST_Rooms).WhereElementIsNotElementType().ToElements().Where(x =>  x.get_Parameter(BuiltInParameter.ROOM_AREA) != null && x.get_Parameter(BuiltInParameter.ROOM_AREA).AsDouble() > 0
                        && x.get_Parameter(BuiltInParameter.ROOM_NAME) != null
                        && (string.IsNullOrEmpty(f1.tbxExcept.Text) || !f1.tbxExcept.Text.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Select(s=>s).Any(s=>x.get_Parameter(BuiltInParameter.ROOM_NAME).AsString().Contains(s)))).Select(x => x).ToList();
                    }
                    else
                    {
                        // The level is matched by name against the text of the combo box, so every
                        // room whose level has that name is included.
                        string selectLevel = f1.cmb1.Text;
                        AllSpaces = new FilteredElementCollector(doc).OfCategory(BuiltInCategory.OST_Rooms).WhereElementIsNotElementType().ToElements().Where(x =>  x.get_Parameter(BuiltInParameter.ROOM_AREA) != null && x.get_Parameter(BuiltInParameter.ROOM_AREA).AsDouble() > 0
                        && x.LevelId != null && doc.GetElement(x.LevelId).Name == selectLevel
                        && x.get_Parameter(BuiltInParameter.ROOM_NAME) != null
                        && (string.IsNullOrEmpty(f1.tbxExcept.Text) || !f1.tbxExcept.Text.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Select(s=>s).Any(s=>x.get_Parameter(BuiltInParameter.ROOM_NAME).AsString().Contains(s)))).Select(x => x).ToList();
                    }
                }
                    Autodesk.Revit.DB.Options geomOpt = new Options();
                foreach (Element space in AllSpaces)
                {
                    // The flags mark whether any ray hit at all, so a real hit at Z 0 is kept
                    // apart from "no hit".
                    double zMinValue = 0.0;
                    bool zMinWasSetted = false;
                    double zMaxValue = 0.0;
                    bool zMaxWasSetted = false;
                    GeometryElement rooms = space.get_Geometry(geomOpt);
                    if (rooms == null) continue;
                    foreach (GeometryObject potentialSolid in rooms) { if (potentialSolid is Solid) {
                            Autodesk.Revit.DB.Solid solid = potentialSolid as Solid;
                            FaceArray faceArrayTmp = solid.Faces;
                            foreach (Face face in faceArrayTmp) { 
                                if (face is PlanarFace) {
                                PlanarFace pFace = face as PlanarFace;
                                // Vertical faces, whose normal has Z equal to 0, are skipped;
                                // floor, ceiling and sloped faces supply the sample points.
                                if (pFace.FaceNormal.Z != 0)
                                {
                                    // Triangulating at level of detail 0 gives a coarse mesh, and
                                    // each triangle adds one sample point, its centroid.
                                    Mesh m = pFace.Triangulate(0);
                                    if (m != null)
                                    {
                                        for (var j = 0; j < m.NumTriangles; j++)
                                        {
                                            var triangle = m.get_Triangle(j);
                                            XYZ pt1 = triangle.get_Vertex(0);
                                            XYZ pt2 = triangle.get_Vertex(1);
                                            XYZ pt3 = triangle.get_Vertex(2);
                                            XYZ point = new XYZ((pt1.X + pt2.X + pt3.X) / 3, (pt1.Y + pt2.Y + pt3.Y) / 3, (pt1.Z + pt2.Z + pt3.Z) / 3);
                                            // The ray starts 1 mm above the point (0.001 / 0.3048
                                            // converts metres to Revit's internal feet) and points
                                            // down. This lets a surface lying on the room's bottom
                                            // face still be hit; the lowest Z over all samples
                                            // becomes zMin.
                                            ReferenceWithContext referenceWithContext1 = refIntersector.FindNearest(point + new XYZ(0, 0, 0.001 / 0.3048), new XYZ(0, 0, -1));
                                            if (referenceWithContext1 != null && referenceWithContext1.GetReference() != null)
                                            {
                                                double tmp = referenceWithContext1.GetReference().GlobalPoint.Z;
                                                // The first hit seeds the value and later hits only
                                                // lower it, so zMin ends up as the minimum over
                                                // every triangle.
                                                if (!zMinWasSetted) zMinValue = tmp;
                                                if (tmp < zMinValue) zMinValue = tmp;
                                                zMinWasSetted = true;
                                            }
                                            // This mirrors the downward ray: it starts 1 mm below
                                            // the point and points up, and the highest Z over all
                                            // samples becomes zMax.
                                            ReferenceWithContext referenceWithContext2 = refIntersector.FindNearest(point - new XYZ(0, 0, 0.001 / 0.3048), new XYZ(0, 0, 1));
                                            if (referenceWithContext2 != null && referenceWithContext2.GetReference() != null)
                                            {
                                                double tmp = referenceWithContext2.GetReference().GlobalPoint.Z;
                                                if (!zMaxWasSetted) zMaxValue = tmp;
                                                if (tmp > zMaxValue) zMaxValue = tmp;
                                                zMaxWasSetted = true;
                                            }
                                        }
                                    }

                                }
                                }
                            }
                        }
                    }
                    // A room without a resolvable level is left unchanged, even if hits were
                    // found.
                    if (doc.GetElement(space.LevelId) != null)
                    {
                        Level level = doc.GetElement(space.LevelId) as Level;
                        double heightLevel = level.ProjectElevation;
                        if (zMinWasSetted)
                        {
                            // The lower offset is measured from the room's own level. For example,
                            // a level at 10 ft and a floor hit at 9.5 ft give an offset of -0.5
                            // ft.
                            double newZmin = zMinValue - heightLevel;
                            if (space.get_Parameter(BuiltInParameter.ROOM_LOWER_OFFSET) != null) 
                            {
                                // If Set throws, this room's lower offset stays as it was and
                                // processing moves on.
                                try { space.get_Parameter(BuiltInParameter.ROOM_LOWER_OFFSET).Set(newZmin); }
                                catch { }
                            }
                        }
                        if (zMaxWasSetted)
                        {
                            Parameter upperLevelParam = space.get_Parameter(BuiltInParameter.ROOM_UPPER_LEVEL);
                            Level upperLevel = upperLevelParam != null ? doc.GetElement(upperLevelParam.AsElementId()) as Level : null;
                            // The upper offset is measured from the room's upper limit level when
                            // that resolves to a Level, and from its base level otherwise. For
                            // example, an upper level at 20 ft and a ceiling hit at 19.2 ft give
                            // -0.8 ft.
                            double newZmax = zMaxValue - (upperLevel != null ? upperLevel.ProjectElevation : heightLevel);
                            if (space.get_Parameter(BuiltInParameter.ROOM_UPPER_OFFSET) != null)
                            {
                                try { space.get_Parameter(BuiltInParameter.ROOM_UPPER_OFFSET).Set(newZmax); }
                                catch { }
                            }
                        }

                    }                    
                }
                // All offset changes for all rooms are committed together in this single
                // transaction.
                t.Commit();
            }
        }
    }
}
