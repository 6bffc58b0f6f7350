using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using View = Autodesk.Revit.DB.View;

namespace BriraRel
{
    /// <summary>
    /// Изображения из легенд, выбранных в диспетчере проекта (или активной легенды): каждая легенда выгружается в JPG
    /// и загружается в проект изображением с именем легенды
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    public class ImageFromLegend : IExternalCommand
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
            s.pluginname = "2.Архитектура: Изображение из легенды";
            ElriBex.DBStat.SaveStatPlugin(s);

            List<View> legends = uidoc.Selection.GetElementIds().Select(x => doc.GetElement(x)).OfType<View>().Where(x => x.ViewType == ViewType.Legend).ToList();
            if (legends.Count == 0 && doc.ActiveView.ViewType == ViewType.Legend)
                legends.Add(doc.ActiveView);
            if (legends.Count == 0)
            {
                MessageBox.Show(TR.GT("Выберите легенды в диспетчере проекта"));
                return Result.Cancelled;
            }
            List<ImageType> images = CreateImages(uidoc, doc, legends);
            MessageBox.Show(TR.GT("Создано изображений: ") + images.Count);
            return Result.Succeeded;
        }

        /// <summary>
        /// Изображение каждой легенды загружается в проект; прежнее изображение с тем же именем заменяется
        /// </summary>
        public static List<ImageType> CreateImages(UIDocument uidoc, Document doc, List<View> legends)
        {
            List<ImageType> images = new List<ImageType>();
            using (Transaction t = new Transaction(doc))
            {
                t.Start("BriraRel" + TR.GT(" Изображение из легенды"));
                foreach (View legend in legends)
                {
                    string path = VedomostLintelsHelp.CreateImage(legend, t, uidoc, doc, legend.Name, false, "");
                    List<ElementId> old = new FilteredElementCollector(doc).OfClass(typeof(ImageType)).Where(x => x.Name == legend.Name + ".jpg").Select(x => x.Id).ToList();
                    if (old.Count != 0) doc.Delete(old);
                    images.Add(ImageType.Create(doc, new ImageTypeOptions(path, false, ImageTypeSource.Import)));
                }
                t.Commit();
            }
            return images;
        }
    }
}
