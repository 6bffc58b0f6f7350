using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace BriraRel
{
    /// <summary>
    /// Размеры по линии: по двум указанным точкам строится размер до всех пересеченных линией осей и граней стен
    /// (категории - в настройках, вкладка "Размеры"; грани стен ищутся лучом на 3D-виде из настроек, как в PlaceDimRoom)
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    public class PlaceDimBreak : IExternalCommand
    {
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            UIApplication uiapp = commandData.Application;
            UIDocument uidoc = uiapp.ActiveUIDocument;
            Document doc = uidoc.Document;
            string pluginName = "BriraRel";
            int n = Torrefen.LicWorker.IsLicValid(pluginName);
            if (Math.Abs(n) != 1 && n != 2 && n != 3)
            {
                Torrefen.FActivateN fac = new Torrefen.FActivateN(pluginName);
                fac.ShowDialog();
                fac.Dispose();
                return Result.Failed;
            }
            ElriBex.StatPlugin s = new ElriBex.StatPlugin();
            s.dat = DateTime.Now.Date;
            s.cnt = 1;
            s.pluginname = "2.Архитектура: Размеры по линии";
            ElriBex.DBStat.SaveStatPlugin(s);

            GARDELIX.Config config = new GARDELIX.Config("");
            bool grids = config.Read("FrmSettingDimLineCbx1", "Нет") == "Да";
            bool walls = config.Read("FrmSettingDimLineCbx2", "Нет") == "Да";
            View3D view3D = new FilteredElementCollector(doc).OfClass(typeof(View3D)).Cast<View3D>()
                .FirstOrDefault(x => !x.IsTemplate && x.Name == config.Read("FrmSettingFinishingtb2cbx1", ""));
            if (!grids && !walls || walls && view3D == null)
            {
                MessageBox.Show(TR.GT("Выберите в настройках категории и 3D вид для размеров по линии"));
                FrmArchSetting f = new FrmArchSetting(doc, "");
                f.tabControl1.SelectTab(f.tabControl1.TabPages[1]);
                f.ShowDialog();
                return Result.Succeeded;
            }
            XYZ p1, p2;
            try
            {
                p1 = uidoc.Selection.PickPoint(TR.GT("Укажите начало линии"));
                p2 = uidoc.Selection.PickPoint(TR.GT("Укажите конец линии"));
            }
            catch (Autodesk.Revit.Exceptions.OperationCanceledException)
            {
                return Result.Succeeded;
            }
            using (Transaction t = new Transaction(doc))
            {
                t.Start("BriraRel" + TR.GT(" Размеры по линии"));
                Dimension dim = CreateDimension(doc, view3D, Line.CreateBound(p1, new XYZ(p2.X, p2.Y, p1.Z)), grids, walls);
                if (dim == null)
                {
                    MessageBox.Show(TR.GT("Линия пересекает меньше двух элементов"));
                    return Result.Succeeded;
                }
                t.Commit();
            }
            return Result.Succeeded;
        }

        /// <summary>
        /// Размер вдоль линии до пересеченных ею осей и граней стен; null - пересечений меньше двух
        /// </summary>
        public static Dimension CreateDimension(Document doc, View3D view3D, Line line, bool grids, bool walls)
        {
            ReferenceArray ra = new ReferenceArray();
            if (grids)
                foreach (Grid grid in new FilteredElementCollector(doc).OfClass(typeof(Grid)).Cast<Grid>())
                {
                    Curve gridCurve = grid.Curve.CreateTransformed(Transform.CreateTranslation(new XYZ(0, 0, line.GetEndPoint(0).Z - grid.Curve.GetEndPoint(0).Z)));
                    if (gridCurve.Intersect(line) == SetComparisonResult.Overlap)
                        ra.Append(new Reference(grid));
                }
            if (walls)
            {
                ReferenceIntersector ri = new ReferenceIntersector(new ElementCategoryFilter(BuiltInCategory.OST_Walls), FindReferenceTarget.Face, view3D);
                foreach (ReferenceWithContext rwc in ri.Find(line.GetEndPoint(0), line.Direction).Where(x => x.Proximity <= line.Length))
                    ra.Append(rwc.GetReference());
            }
            if (ra.Size < 2) return null;
            return doc.Create.NewDimension(doc.ActiveView, line, ra);
        }
    }
}
