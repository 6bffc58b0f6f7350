// Заглушка (stand-in) типа Revit API Autodesk.Revit.UI.UIDocument.
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Selection;

namespace Autodesk.Revit.UI
{
    public class UIDocument
    {
        public UIDocument(Document document) { Document = document; Selection = new Selection.Selection(document); }
        public Document Document { get; }
        public Selection.Selection Selection { get; }
        public UIApplication Application { get; set; }
        public View ActiveView { get => Document.ActiveView; set => RequestViewChange(value); }

        // Показ и обновление вида в заглушке ничего не рисуют
        public void ShowElements(ElementId elementId) { }
        public void ShowElements(ICollection<ElementId> elementIds) { }
        public void ShowElements(Element element) { }
        public void RefreshActiveView() { }
        public void RequestViewChange(View view)
        {
            if (Application != null) Application.ChangeView(this, view); else Document.ActiveView = view;
        }
        public bool SaveAndClose() { Document.Save(); return Document.Close(false); }
        public void UpdateAllOpenViews() { }
        // Размещение экземпляров типа в точках из очереди указаний, пока пользователь не отменит (Esc)
        public void PromptForFamilyInstancePlacement(FamilySymbol familySymbol)
        {
            while (true)
            {
                XYZ point = Selection.PickPoint();
                new FamilyInstance(Document, familySymbol) { Location = new LocationPoint(point) };
            }
        }
        public IList<UIView> GetOpenUIViews() => new List<UIView> { new UIView(ActiveView) };
    }
}
