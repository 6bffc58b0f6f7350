using System;
using System.Windows.Forms;
using Autodesk.Revit.UI;

namespace SolraTro
{
    /// <summary>
    /// Открывает редактор фильтра/условия поверх окна Revit; окно проверок остается доступным
    /// </summary>
    public class CreateFilterManager
    {
        /// <summary>
        /// Главное окно Revit как владелец немодальных окон
        /// </summary>
        public class RevitWindowWrapper : IWin32Window
        {
            public IntPtr Handle { get; }

            public RevitWindowWrapper(IntPtr handle)
            {
                Handle = handle;
            }
        }

        public FrmCreateFilters f1;

        public CreateFilterManager(UIApplication uiapp, string pathXML, RowFilterClass oldRowFilterClass, int typeWork, bool copy, FrmModelCheck frmModelCheck)
        {
            if (frmModelCheck.wrapper == null)
                frmModelCheck.wrapper = new RevitWindowWrapper(uiapp.MainWindowHandle);
            f1 = new FrmCreateFilters(pathXML, oldRowFilterClass, typeWork, copy, frmModelCheck, uiapp);
            f1.Show(frmModelCheck.wrapper);
        }
    }
}
