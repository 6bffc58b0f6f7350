// Заглушка (stand-in) BrightIdeasSoftware.ObjectListView: ListView, строки которого — объекты,
// колонки OLVColumn читают их свойства; ячейка правится по щелчку (TextBox или редактор из CellEditStarting)
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace BrightIdeasSoftware
{
    public class ObjectListView : ListView, System.ComponentModel.ISupportInitialize
    {
        public enum CellEditActivateMode { None, SingleClick, DoubleClick }
        public CellEditActivateMode CellEditActivation { get; set; }
        public bool CellEditTabChangesRows { get; set; }
        public bool CellEditUseWholeCell { get; set; }
        // Строки строятся обычными элементами списка
        public new bool VirtualMode { get; set; }
        public event CellEditEventHandler CellEditStarting;
        public event CellEditEventHandler CellEditFinishing;
        public event CellEditEventHandler CellEditFinished;

        Control editor;
        CellEditEventArgs editArgs;

        public ObjectListView()
        {
            View = View.Details;
            FullRowSelect = true;
        }

        /// <summary>
        /// Объекты строк по порядку и их уровень вложенности
        /// </summary>
        protected virtual IEnumerable<(object, int)> GetRows() { yield break; }

        public void BuildList()
        {
            object selected = SelectedObject;
            BeginUpdate();
            Items.Clear();
            foreach ((object o, int level) in GetRows())
            {
                OLVListItem item = new OLVListItem(o);
                for (int i = 0; i < Columns.Count; i++)
                {
                    string text = (Columns[i] as OLVColumn)?.GetStringValue(o) ?? "";
                    if (i == 0) item.Text = new string(' ', level * 4) + text;
                    else item.SubItems.Add(text);
                }
                Items.Add(item);
            }
            EndUpdate();
            SelectedObject = selected;
        }

        public void RefreshObject(object rowObject) => BuildList();

        // Настройка из дизайнера: список строится после неё
        public void BeginInit() { }
        public void EndInit() => BuildList();

        public object SelectedObject
        {
            get => SelectedItems.Count > 0 ? ((OLVListItem)SelectedItems[0]).RowObject : null;
            set { foreach (OLVListItem i in Items) i.Selected = value != null && i.RowObject == value; }
        }

        public OlvListViewHitTestInfo OlvHitTest(int x, int y)
        {
            ListViewHitTestInfo h = HitTest(x, y);
            int index = h.Item == null || h.SubItem == null ? -1 : h.Item.SubItems.IndexOf(h.SubItem);
            return new OlvListViewHitTestInfo(h.Item as OLVListItem, index < 0 ? null : Columns[index] as OLVColumn);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (CellEditActivation == CellEditActivateMode.SingleClick) StartCellEdit(e.X, e.Y);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            if (CellEditActivation == CellEditActivateMode.DoubleClick) StartCellEdit(e.X, e.Y);
        }

        void StartCellEdit(int x, int y)
        {
            FinishCellEdit(true);
            OlvListViewHitTestInfo h = OlvHitTest(x, y);
            if (h.Item == null || h.Column == null) return;
            Rectangle bounds = h.Item.SubItems[Columns.IndexOf(h.Column)].Bounds;
            editArgs = new CellEditEventArgs(h.Column, new TextBox { Text = h.Column.GetStringValue(h.RowObject) }, bounds, h.Item);
            CellEditStarting?.Invoke(this, editArgs);
            if (editArgs.Cancel) return;
            editor = editArgs.Control;
            editor.Bounds = bounds;
            editor.Leave += (s, e) => FinishCellEdit(true);
            editor.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Escape) FinishCellEdit(e.KeyCode == Keys.Enter); };
            Controls.Add(editor);
            editor.Focus();
        }

        /// <summary>
        /// Конец правки: значение редактора пишется в свойство колонки, список строится заново
        /// </summary>
        void FinishCellEdit(bool save)
        {
            if (editor == null) return;
            Control c = editor;
            editor = null;
            editArgs.Cancel = !save;
            CellEditFinishing?.Invoke(this, editArgs);
            if (!editArgs.Cancel) editArgs.Column.PutValue(editArgs.ListViewItem.RowObject, c.Text);
            Controls.Remove(c);
            CellEditFinished?.Invoke(this, editArgs);
            BuildList();
        }
    }
}
