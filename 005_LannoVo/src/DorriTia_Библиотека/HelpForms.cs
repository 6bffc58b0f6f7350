using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LannoVo;
using LannoVo.Properties;

namespace DorriTia_Библиотека
{
    /// <summary>
    /// Общие обработчики форм надстроек
    /// </summary>
    public static class HelpForms
    {
        #region Положение и размер формы

        /// <summary>
        /// Позиция формы пользователя (ключи X и Y, их пишут формы при закрытии)
        /// </summary>
        public static Point Position()
        {
            GARDELIX.Config c = new GARDELIX.Config("");
            int.TryParse(c.Read("X", "100"), out int x);
            int.TryParse(c.Read("Y", "100"), out int y);
            return new Point(x, y);
        }

        /// <summary>
        /// Вернуть размер формы, сохранённый при прошлом закрытии
        /// </summary>
        public static void GetOldSizeForm(Form form)
        {
            GARDELIX.Config c = new GARDELIX.Config("");
            if (int.TryParse(c.Read(form.Name + "Width", ""), out int w) && int.TryParse(c.Read(form.Name + "Height", ""), out int h))
                form.Size = new Size(w, h);
        }

        public static void SetOldSizeForm(Form form)
        {
            GARDELIX.Config c = new GARDELIX.Config("");
            c.Write(form.Name + "Width", form.Width.ToString());
            c.Write(form.Name + "Height", form.Height.ToString());
        }

        #endregion

        #region Клавиши и таймер

        /// <summary>
        /// Форма закрывается на Esc
        /// </summary>
        public static void Form1_KeyDown(KeyEventArgs e, Form form)
        {
            if (e.KeyCode == Keys.Escape)
                form.Close();
        }

        /// <summary>
        /// Немодальная форма закрывается, когда её документ закрыт
        /// </summary>
        public static void timer_MessageAlive(Autodesk.Revit.DB.Document doc, Form form)
        {
            if (!doc.IsValidObject)
                form.Close();
        }

        /// <summary>
        /// В поле вводятся только цифры
        /// </summary>
        public static void KeyPressNotDigit(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
                e.Handled = true;
        }

        #endregion

        #region Кнопки помощи

        /// <summary>
        /// Открыть ссылку в браузере
        /// </summary>
        public static void btnYouTube_Click(string url)
        {
            Process.Start(url);
        }

        /// <summary>
        /// Цветная кнопка и выбор видео (YouTube или VK) под курсором
        /// </summary>
        public static void btnYouTube_MouseEnter(string namePlug, Button btn)
        {
            btn.Image = new Bitmap(Resources.YouTube);
            FrmSelectVideo f = new FrmSelectVideo(namePlug);
            f.Location = btn.PointToScreen(Point.Empty);
            f.Show();
        }

        public static void btnYouTube_MouseLeave(object sender, EventArgs e)
        {
            ((Button)sender).Image = new Bitmap(Resources.YouTube_Серый);
        }

        public static void btnGuide_MouseEnter(object sender, EventArgs e)
        {
            ((Button)sender).Image = new Bitmap(Resources.BS_info_color_24);
        }

        public static void btnGuide_MouseLeave(object sender, EventArgs e)
        {
            ((Button)sender).Image = new Bitmap(Resources.BS_info_grey_24);
        }

        public static void btnDownloadExample_MouseEnter(object sender, EventArgs e)
        {
            ((Button)sender).Image = new Bitmap(Resources.BS_excel_download_color);
        }

        public static void btnDownloadExample_MouseLeave(object sender, EventArgs e)
        {
            ((Button)sender).Image = new Bitmap(Resources.BS_excel_download_grey);
        }

        /// <summary>
        /// Рамка у кнопки под курсором
        /// </summary>
        public static void btn_MouseEnter(object sender, EventArgs e)
        {
            ((Button)sender).FlatAppearance.BorderSize = 1;
        }

        public static void btn_MouseLeave(object sender, EventArgs e)
        {
            ((Button)sender).FlatAppearance.BorderSize = 0;
        }

        /// <summary>
        /// Инструкция плагина на сайте
        /// </summary>
        public static void OpenInstruction(string namePlug)
        {
            btnYouTube_Click(Const.URL + "Instructions/" + namePlug + ".pdf");
        }

        /// <summary>
        /// Скачать файл с сайта в папку и открыть его
        /// </summary>
        public static void DownloadAndOpenFile(string serverDir, string localDir, string file)
        {
            string path = Path.Combine(localDir, file);
            using (Torrefen.DownloadFile download = new Torrefen.DownloadFile())
                download.Download(Const.URL + serverDir + file, path);
            Process.Start(path);
        }

        #endregion

        #region Выбор файлов и папок

        public static void btnSelectFolder(TextBox tbx)
        {
            using (FolderBrowserDialog d = new FolderBrowserDialog())
                if (d.ShowDialog() == DialogResult.OK)
                    tbx.Text = d.SelectedPath;
        }

        /// <summary>
        /// Выбор папки, начиная с папки из поля
        /// </summary>
        public static void btnSelectFolderExtra(TextBox tbx)
        {
            using (FolderBrowserDialog d = new FolderBrowserDialog { SelectedPath = tbx.Text })
                if (d.ShowDialog() == DialogResult.OK)
                    tbx.Text = d.SelectedPath;
        }

        public static void btnSelectExcel(TextBox tbx)
        {
            SelectFile(tbx, "Excel (*.xlsx;*.xls;*.csv)|*.xlsx;*.xls;*.csv");
        }

        public static void btnSelectTXT(TextBox tbx)
        {
            SelectFile(tbx, "TXT (*.txt)|*.txt");
        }

        public static void btnSelectRVT(TextBox tbx)
        {
            SelectFile(tbx, "Revit (*.rvt)|*.rvt");
        }

        static void SelectFile(TextBox tbx, string filter)
        {
            using (OpenFileDialog d = new OpenFileDialog { Filter = filter })
                if (d.ShowDialog() == DialogResult.OK)
                    tbx.Text = d.FileName;
        }

        #endregion

        #region Списки

        /// <summary>
        /// Ширина выпадающего списка по самому длинному элементу
        /// </summary>
        public static void AutoSizeCombobox(ComboBox cbx)
        {
            int width = cbx.Width;
            foreach (object item in cbx.Items)
                width = Math.Max(width, TextRenderer.MeasureText(cbx.GetItemText(item), cbx.Font).Width + SystemInformation.VerticalScrollBarWidth);
            cbx.DropDownWidth = width;
        }

        /// <summary>
        /// Отметить или снять все элементы списка
        /// </summary>
        public static void cbx1_CheckedChanged(CheckBox cbx, CheckedListBox clb)
        {
            for (int i = 0; i < clb.Items.Count; i++)
                clb.SetItemChecked(i, cbx.Checked);
        }

        /// <summary>
        /// Ячейка таблицы - выпадающий список
        /// </summary>
        public static void CreateCustomComboBoxDataSouce(int col, int row, List<string> list, DataGridView dgv)
        {
            dgv.Rows[row].Cells[col] = new DataGridViewComboBoxCell { DataSource = list.ToList() };
        }

        /// <summary>
        /// Флажки и списки в таблице применяются сразу, без ухода из ячейки
        /// </summary>
        public static void DataGridView_CurrentCellDirtyStateChanged(Form form, EventArgs e, DataGridView dgv)
        {
            if (dgv.IsCurrentCellDirty)
                dgv.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        /// <summary>
        /// Сдвинуть выбранный элемент списка (-1 вверх, 1 вниз)
        /// </summary>
        public static void MoveItem(int direction, ListBox lb)
        {
            int i = lb.SelectedIndex, j = i + direction;
            if (i < 0 || j < 0 || j >= lb.Items.Count) return;
            object item = lb.Items[i];
            lb.Items.RemoveAt(i);
            lb.Items.Insert(j, item);
            lb.SelectedIndex = j;
        }

        /// <summary>
        /// Перенести выбранные элементы из левого списка в правый
        /// </summary>
        public static void Vpravo(ListBox lbLeft, ListBox lbRight)
        {
            MoveSelected(lbLeft, lbRight);
        }

        public static void Vlevo(ListBox lbLeft, ListBox lbRight)
        {
            MoveSelected(lbRight, lbLeft);
        }

        static void MoveSelected(ListBox from, ListBox to)
        {
            foreach (object item in from.SelectedItems.Cast<object>().ToList())
            {
                to.Items.Add(item);
                from.Items.Remove(item);
            }
        }

        public static void moveUp(DataGridView dgv)
        {
            MoveRow(dgv, -1);
        }

        public static void moveDown(DataGridView dgv)
        {
            MoveRow(dgv, 1);
        }

        static void MoveRow(DataGridView dgv, int direction)
        {
            if (dgv.CurrentRow == null) return;
            int i = dgv.CurrentRow.Index, j = i + direction;
            if (j < 0 || j >= dgv.Rows.Count - (dgv.AllowUserToAddRows ? 1 : 0)) return;
            DataGridViewRow row = dgv.Rows[i];
            dgv.Rows.RemoveAt(i);
            dgv.Rows.Insert(j, row);
            dgv.CurrentCell = dgv.Rows[j].Cells[dgv.CurrentCell?.ColumnIndex ?? 0];
        }

        /// <summary>
        /// Отметка диапазона с Shift: от последнего отмеченного элемента до текущего
        /// </summary>
        public static void CheckListBox_ItemCheck(object sender, ItemCheckEventArgs e, ref bool isShiftPressed, ref int lastIndex)
        {
            CheckedListBox clb = (CheckedListBox)sender;
            if (isShiftPressed && lastIndex >= 0 && lastIndex < clb.Items.Count)
            {
                isShiftPressed = false;
                for (int i = Math.Min(lastIndex, e.Index); i <= Math.Max(lastIndex, e.Index); i++)
                    if (i != e.Index) clb.SetItemCheckState(i, e.NewValue);
                isShiftPressed = true;
            }
            lastIndex = e.Index;
        }

        public static void CheckListBox_KeyDown(object sender, KeyEventArgs e, ref bool isShiftPressed)
        {
            if (e.Shift) isShiftPressed = true;
        }

        public static void CheckListBox_KeyUp(object sender, KeyEventArgs e, ref bool isShiftPressed)
        {
            if (!e.Shift) isShiftPressed = false;
        }

        public static void CheckListBox_MouseDown(object sender, MouseEventArgs e, ref bool isShiftPressed, CheckedListBox clb, ref int lastIndex)
        {
            isShiftPressed = (Control.ModifierKeys & Keys.Shift) == Keys.Shift;
        }

        #endregion

        #region Дерево

        /// <summary>
        /// Все узлы дерева
        /// </summary>
        public static List<TreeNode> GetAllNodes(TreeView tv)
        {
            List<TreeNode> list = new List<TreeNode>();
            foreach (TreeNode node in tv.Nodes)
                AddNodes(node, list);
            return list;
        }

        /// <summary>
        /// Все узлы, вложенные в узел
        /// </summary>
        public static List<TreeNode> GetAllNodes(TreeNode node)
        {
            List<TreeNode> list = new List<TreeNode>();
            foreach (TreeNode n in node.Nodes)
                AddNodes(n, list);
            return list;
        }

        static void AddNodes(TreeNode node, List<TreeNode> list)
        {
            list.Add(node);
            foreach (TreeNode n in node.Nodes)
                AddNodes(n, list);
        }

        /// <summary>
        /// Отметка узла переходит на все вложенные узлы
        /// </summary>
        public static void treeView1_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (e.Action == TreeViewAction.Unknown) return;
            List<TreeNode> list = new List<TreeNode>();
            AddNodes(e.Node, list);
            foreach (TreeNode n in list)
                n.Checked = e.Node.Checked;
        }

        public static void checkBoxSelectAll_CheckedChanged(CheckBox cbx, TreeView tv)
        {
            foreach (TreeNode n in GetAllNodes(tv))
                n.Checked = cbx.Checked;
        }

        /// <summary>
        /// Узел с текстом во всём дереве (первый найденный)
        /// </summary>
        public static TreeNode FindNode(TreeView tv, string text)
        {
            return GetAllNodes(tv).FirstOrDefault(n => n.Text == text);
        }

        /// <summary>
        /// Узел с текстом среди вложенных узлов
        /// </summary>
        public static TreeNode FindNode(TreeNode node, string text)
        {
            List<TreeNode> list = new List<TreeNode>();
            AddNodes(node, list);
            return list.Skip(1).FirstOrDefault(n => n.Text == text);
        }

        /// <summary>
        /// Раскрыть родителей узла, чтобы он был виден
        /// </summary>
        public static void exp(TreeNode node)
        {
            for (TreeNode p = node.Parent; p != null; p = p.Parent)
                p.Expand();
        }

        /// <summary>
        /// Отмеченные узлы: пути "родитель->узел" через ";" (так их читает, например, HelperCalculateSun.Parse в 002)
        /// </summary>
        public static string SaveTreeViewState(TreeView tv)
        {
            return string.Join(";", GetAllNodes(tv).Where(n => n.Checked).Select(NodePath));
        }

        public static void LoadTreeViewState(TreeView tv, string state)
        {
            List<string> paths = state.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).ToList();
            foreach (TreeNode n in GetAllNodes(tv))
                n.Checked = paths.Contains(NodePath(n));
        }

        static string NodePath(TreeNode n) => n.Parent == null ? n.Text : NodePath(n.Parent) + "->" + n.Text;

        #endregion
    }
}
