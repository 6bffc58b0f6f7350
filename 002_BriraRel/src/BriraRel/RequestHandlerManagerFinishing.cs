using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace BriraRel
{
    /// <summary>
    /// Запросы окна менеджера отделки
    /// </summary>
    public static class RequestIdManagerFinishing
    {
        public const int CheckViewFinishingType = 1;
        public const int Select = 2;
        public const int Delete = 3;
    }

    /// <summary>
    /// Выполняет запросы немодального окна менеджера отделки в контексте Revit (ExternalEvent)
    /// </summary>
    public class RequestHandlerManagerFinishing : IExternalEventHandler
    {
        private ManagerFinishingFrm f1;
        private List<int> rowIndexes = new List<int>();
        private readonly FormRequest m_request = new FormRequest();

        public FormRequest Request
        {
            get { return m_request; }
        }

        public string GetName()
        {
            return "Менеджер отделки";
        }

        public void InputData(ManagerFinishingFrm frm, List<int> _rowIndexes)
        {
            f1 = frm;
            rowIndexes = _rowIndexes;
        }

        public void InputData(ManagerFinishingFrm frm)
        {
            f1 = frm;
            rowIndexes = frm.dgvFinishingTypes.SelectedRows.Cast<DataGridViewRow>().Select(x => x.Index).ToList();
        }

        public void Execute(UIApplication uiapp)
        {
            UIDocument uidoc = uiapp.ActiveUIDocument;
            Document doc = uidoc.Document;
            switch (Request.Take())
            {
                case RequestIdManagerFinishing.CheckViewFinishingType:
                    CheckViewFinishingType(doc);
                    break;
                case RequestIdManagerFinishing.Select:
                    uidoc.Selection.SetElementIds(f1.GetElementIds(rowIndexes));
                    break;
                case RequestIdManagerFinishing.Delete:
                    Delete(doc);
                    break;
            }
        }

        /// <summary>
        /// Отметка измененной строки переносится на все выделенные строки; на активном виде изолируются элементы
        /// отмеченных типов, без отметок изоляция снимается
        /// </summary>
        private void CheckViewFinishingType(Document doc)
        {
            DataGridView dgv = f1.dgvFinishingTypes;
            if (rowIndexes.Count != 0 && dgv.CurrentCell != null)
            {
                object value = dgv.Rows[dgv.CurrentCell.RowIndex].Cells[0].Value;
                foreach (int i in rowIndexes.Distinct())
                    dgv.Rows[i].Cells[0].Value = value;
            }
            List<int> checkedRows = dgv.Rows.Cast<DataGridViewRow>().Where(x => x.Cells[0].Value is bool b && b).Select(x => x.Index).ToList();
            using (Transaction t = new Transaction(doc))
            {
                t.Start("BriraRel" + TR.GT(" Показ отделки"));
                if (checkedRows.Count == 0)
                    doc.ActiveView.DisableTemporaryViewMode(TemporaryViewMode.TemporaryHideIsolate);
                else
                    doc.ActiveView.IsolateElementsTemporary(f1.GetElementIds(checkedRows));
                t.Commit();
            }
        }

        private void Delete(Document doc)
        {
            List<ElementId> ids = f1.GetElementIds(rowIndexes);
            if (ids.Count == 0) return;
            if (MessageBox.Show(TR.GT("Удалить элементов отделки: ") + ids.Count + "?", TR.GT("Менеджер отделки"), MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;
            using (Transaction t = new Transaction(doc))
            {
                t.Start("BriraRel" + TR.GT(" Удаление отделки"));
                doc.Delete(ids);
                t.Commit();
            }
            f1.FillGrid();
        }
    }
}
