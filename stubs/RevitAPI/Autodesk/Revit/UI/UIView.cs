// Заглушка (stand-in) типа Revit API Autodesk.Revit.UI.UIView.
using Autodesk.Revit.DB;

namespace Autodesk.Revit.UI
{
    public class UIView
    {
        readonly View view;
        public UIView(View view) { this.view = view; }
        public ElementId ViewId => view?.Id ?? ElementId.InvalidElementId;
        public void ZoomToFit() { }
        public void Close() { }
        public void ZoomAndCenterRectangle(XYZ viewCorner1, XYZ viewCorner2) { }
    }
}
