using System.Runtime.InteropServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace LannoVo
{
    /// <summary>
    /// Одно немодальное окно коллизий на документ (по заголовку "Clash: " + имя документа), как у других менеджеров.
    /// Кнопка "Показать" выделяет и показывает элементы выбранных коллизий через внешнее событие:
    /// менеджер сам служит его обработчиком.
    /// </summary>
    class ClashManager : IExternalEventHandler
    {
        public const string FORM_TITLE = "Clash";
        private FrmClash f1;
        public ExternalEvent exEvent { get; set; }
        private readonly FormRequest m_request = new FormRequest();
        public FormRequest Request => m_request;

        public ClashManager(UIApplication uiapp)
        {
            Document doc = uiapp.ActiveUIDocument.Document;
            System.IntPtr hwnd = Util.FindWindow(null, FORM_TITLE + ": " + doc.Title);
            if (hwnd != System.IntPtr.Zero)
            {
                Util.SetFocusToWindow(hwnd);
                return;
            }
            exEvent = ExternalEvent.Create(this);
            f1 = new FrmClash(doc);
            f1.Text = FORM_TITLE + ": " + doc.Title;
            f1.btnShow.Click += (sender, e) =>
            {
                Request.Make((int)RequestIdClash.None);
                exEvent.Raise();
            };
            f1.Show();
        }

        public string GetName()
        {
            return "Clash External Event";
        }

        public void Execute(UIApplication uiapp)
        {
            if (Request.Take() != (int)RequestIdClash.None) return;
            List<ElementId> ids = f1.GetSelectedIds();
            if (ids.Count == 0)
            {
                TaskDialog.Show(TR.GT("Коллизии"), TR.GT("Элементы выбранных коллизий не найдены в документе"));
                return;
            }
            uiapp.ActiveUIDocument.Selection.SetElementIds(ids);
            uiapp.ActiveUIDocument.ShowElements(ids);
        }
    }
}
