/*
 * Lists the openings of one shaft chain in a grid sorted by level name, and sends user actions to
 * a RequestHandlerShaftOpenings through a Revit ExternalEvent, because Revit model changes must
 * run inside the handler's call and not directly from form code. Each action first loads the
 * handler with its input (element ids, levels or the form itself), then sets a request code, and
 * then calls Raise, which only queues the work. The two checkbox states are saved between sessions
 * in a config store as "Да"/"Нет", and the window position is saved on close.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace TorteVan
{
    public partial class FrmShaftOpenings : DorriTia_Библиотека.BimForm
    {
        /// <summary>
        /// Filled by UpdateInfo. Each grid row keeps a reference to its entry in Tag, so re-sorting
        /// this list does not break the link between rows and holes.
        /// </summary>
        public List<HoleInfoClass> ListAllHoleInfos;
        public RequestHandlerShaftOpenings handler;
        public ExternalEvent exEvent;

        /// <summary>
        /// Passed to HelpForms.OpenInstruction when the guide button is clicked.
        /// </summary>
        string namePlug = "Расстановка отверстий";
        public FrmShaftOpenings(HoleInfoClass holeFamilyInfo, RequestHandlerShaftOpenings _handler, ExternalEvent _exEvent)
        {
            InitializeComponent();
            this.KeyDown += (sender, e) => HelpForms.Form1_KeyDown(e, this);
            this.Location = HelpForms.Position();//позиция формы
            btnGuide.MouseEnter += new System.EventHandler(HelpForms.btnGuide_MouseEnter);//параметры кнопки Инструкция при наведении мыши
            btnGuide.MouseLeave += new System.EventHandler(HelpForms.btnGuide_MouseLeave);//параметры кнопки Инструкция при наведении мыши
            btnGuide.Image = new Bitmap(TorteVan.Properties.Resources.BS_info_grey_24);//изображение кнопки Инструкция
            btnGuide.Click += (sender, e) => HelpForms.OpenInstruction(namePlug);

            btnAddForLevels.Click += (sender, e) => AddNewHolesByLevels();
            TR.TranslateForm(this);
            handler = _handler;
            exEvent = _exEvent;
            // UpdateInfo must run before UpdateTable, because UpdateTable sorts and reads
            // ListAllHoleInfos and would fail on a null list.
            UpdateInfo(holeFamilyInfo.hole);
            UpdateTable();

            GARDELIX.Config c = new GARDELIX.Config("");
            // Any stored value other than "Да", including a missing key that falls back to "Нет",
            // leaves the box unchecked.
            if (c.Read("FrmShaftOpeningschbxSeeInThreeD", "Нет") == "Да") chbxSeeInThreeD.Checked = true; else chbxSeeInThreeD.Checked = false;
            if (c.Read("FrmShaftOpeningschbxCheckAll", "Нет") == "Да") chbxCheckAll.Checked = true; else chbxCheckAll.Checked = false;
        }

        private void FrmRefuseHole_FormClosing(object sender, FormClosingEventArgs e)
        {
            //**********************Позиция формы пользователя**********************
            GARDELIX.Config c = new GARDELIX.Config("");
            c.Write("X", Location.X.ToString());
            c.Write("Y", Location.Y.ToString());
            if (chbxSeeInThreeD.Checked)c.Write("FrmShaftOpeningschbxSeeInThreeD", "Да"); else c.Write("FrmShaftOpeningschbxSeeInThreeD", "Нет");
            if (chbxCheckAll.Checked) c.Write("FrmShaftOpeningschbxCheckAll", "Да"); else c.Write("FrmShaftOpeningschbxCheckAll", "Нет");
        }

        public void UpdateInfo(Element el)
        {
            // The picked hole is added after its chain members, so the list holds the whole chain
            // plus this hole; the order here does not matter because UpdateTable sorts it.
            HoleInfoClass hole = new HoleInfoClass(el);
            ListAllHoleInfos = new List<HoleInfoClass>();
            ListAllHoleInfos = hole.ListElemsChain.Select(x => new HoleInfoClass(x)).ToList();
            ListAllHoleInfos.Add(hole);
        }

        public void UpdateTable()
        {

            dgv1.Rows.Clear();
            // Names are compared as strings, so "Уровень 10" sorts before "Уровень 2".
            ListAllHoleInfos = ListAllHoleInfos.OrderBy(x => x.level.Name).ToList();
            int i = 0;
            foreach (HoleInfoClass h in ListAllHoleInfos)
            {
                dgv1.Rows.Add();
                // Row index i matches the Rows.Add order because the grid was just cleared and
                // users cannot add rows.
                dgv1.Rows[i].Cells["dgvIdHole"].Value = h.elId.ToString();
                dgv1.Rows[i].Cells["dgvHoleLevelName"].Value = h.level.Name;
                dgv1.Rows[i].Tag = h;
                i++;
            }
        }

        private void btnSetting_Click(object sender, EventArgs e)
        {
            List<ElementId> list = new List<ElementId>();
            // With "select all" checked, every row is sent whatever is highlighted; otherwise only
            // the selected rows are sent, and an empty list sends nothing.
            if (chbxCheckAll.Checked)
                list = dgv1.Rows.Cast<DataGridViewRow>().Select(r => ((HoleInfoClass)r.Tag).hole.Id).ToList();
            else
                list = dgv1.SelectedRows.Cast<DataGridViewRow>().Select(r => ((HoleInfoClass)r.Tag).hole.Id).ToList();
            if (list.Count > 0)
            {
                // Only this action passes an id list and the 3D flag directly; the other actions
                // pass the form, and the handler reads what it needs from it.
                handler.InputData(list, chbxSeeInThreeD.Checked); //передали данные в обработчик события
                handler.Request.Make((int)RequestHandlerShaft.Select);
                exEvent.Raise();
            }
        }

        private void btndeleteFromShaft_Click(object sender, EventArgs e)
        {
            // These ids only decide whether to ask for confirmation; the handler receives the
            // form, not this list.
            List<ElementId> list = dgv1.SelectedRows.Cast<DataGridViewRow>().Select(r => ((HoleInfoClass)r.Tag).hole.Id).ToList();
            if (list.Count > 0)
            {
                if (MessageBox.Show(TR.GT("Вы действительно хотите удалить отверстия из шахты"),
                            TR.GT("ВНИМАНИЕ!"), MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    handler.InputData(this);
                    handler.Request.Make((int)RequestHandlerShaft.DeleteFromShaft);
                    exEvent.Raise();
                }
            }
        }
        private void btnAddToShaft_Click(object sender, EventArgs e)
        {
            // Unlike the delete actions, this one asks for no selection and no confirmation.
            handler.InputData(this);
            handler.Request.Make((int)RequestHandlerShaft.AddToShaft);
            exEvent.Raise();
        }
        private void btnDeleteShaft_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(TR.GT("Вы действительно хотите удалить шахту?"),
                           TR.GT("ВНИМАНИЕ!"), MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                handler.InputData(this);
                handler.Request.Make((int)RequestHandlerShaft.DeleteShaft);
                exEvent.Raise();
            }
        }
        private void AddNewHolesByLevels()
        {
            FrmAddHolesByLevels f = new FrmAddHolesByLevels(ListAllHoleInfos);
            // Closing or cancelling the level dialog ends the action without a request.
            if (f.ShowDialog() != DialogResult.OK) return;
            List<string> newLevels = f.chlbxLevels.CheckedItems.Cast<string>().ToList();
            if (newLevels.Count > 0)
            {
                // The first hole after the level sort is the one copied to each checked level; the
                // list is never empty because UpdateInfo always adds the picked hole.
                handler.InputData(newLevels, new List<Element> { ListAllHoleInfos[0].hole }, this);
                handler.Request.Make((int)RequestHandlerShaft.CopyToNewLevel);
                exEvent.Raise();
            }
        }

    }
}
