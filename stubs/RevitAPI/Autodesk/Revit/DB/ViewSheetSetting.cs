// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.ViewSheetSetting.
namespace Autodesk.Revit.DB
{
    // Текущий набор листов диспетчера печати: SaveAs создаёт элемент ViewSheetSet, Delete удаляет сохранённый
    public class ViewSheetSetting
    {
        readonly Document document;
        internal ViewSheetSetting(Document document) { this.document = document; }
        public IViewSheetSet CurrentViewSheetSet { get; set; } = new InSessionViewSheetSet();
        public bool SaveAs(string newName)
        {
            ViewSet views = new ViewSet();
            foreach (View v in CurrentViewSheetSet.Views) views.Insert(v);
            CurrentViewSheetSet = new ViewSheetSet(document) { Name = newName, Views = views };
            return true;
        }
        public bool Save() => true;
        public bool Delete()
        {
            if (CurrentViewSheetSet is ViewSheetSet set) document.Delete(set.Id);
            CurrentViewSheetSet = new InSessionViewSheetSet();
            return true;
        }
    }
}
