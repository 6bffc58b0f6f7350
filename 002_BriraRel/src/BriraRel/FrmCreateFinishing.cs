/*
 * Collects the settings for building finishing walls, floors, ceilings and above-ceiling finishing
 * in a Revit document, and remembers them between runs. The constructor takes lists of type names,
 * builds one row per existing wall type in each of the three grids, and fills the combo columns
 * and combo boxes with the finishing types. It then restores earlier grid mappings from
 * WallSelectedForStory and the last entered values from a GARDELIX.Config store, under the same
 * keys that FrmCreateFinishing_FormClosing writes back. EnableControls is the one place that works
 * out visibility and enabled state from all the toggles. CreateBackGround ties a shading panel to
 * each group box's enabled state.
 */
using Autodesk.Revit.Creation;
using Autodesk.Revit.DB;
using System;
using System.Collections.Generic;
using Document = Autodesk.Revit.DB.Document;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB.Architecture;
using Autodesk.Revit.UI;
using System.Data;
using BriraRel.Properties;
using DataTable = System.Data.DataTable;
using FormClosingEventArgs = System.Windows.Forms.FormClosingEventArgs;
using Color = System.Drawing.Color;
using Panel = System.Windows.Forms.Panel;
using BriraRel.HELPERS;
using Newtonsoft.Json.Linq;

namespace BriraRel
{
    public partial class FrmCreateFinishing : BimForm
    {
        FrmArchSetting f2;
        Autodesk.Revit.DB.Document _doc;
        /// <summary>
        /// Names of the existing wall types. Each grid gets one row per entry, in the same order,
        /// so row i of dgv1, dgv2 and dgvUnceiling always describes entry i.
        /// </summary>
        public List<string> TypesBlackWallsFrm;
        /// <summary>
        /// Item list for the finishing-wall combo column of dgv1 and for both combo columns of
        /// dgv2. A restored mapping is put into a cell only if its name is in this list.
        /// </summary>
        public List<string> TypesWhiteWallsFrm;
        /// <summary>
        /// Item list for the combo column of dgvUnceiling, which is checked the same way when
        /// earlier mappings are restored.
        /// </summary>
        public List<string> TypesUnceilingWalls;
        /// <summary>
        /// Only the name of each entry is used here, to fill cbxFloorTypes. The two lists below
        /// feed the ceiling and above-ceiling combos in the same way.
        /// </summary>
        public List<MappingFloorCeilingType> TypesFloorFrm;
        public List<MappingFloorCeilingType> TypesSeilFrm;
        public List<MappingFloorCeilingType> TypesUnceilingFloors;
        /// <summary>
        /// Key passed to HelpYouTubeVideos.GetLink and to the YouTube hover handler.
        /// </summary>
        string namePlug = "Отделка помещений";
        public FrmCreateFinishing(List<string> _TypesBlackWallsFrm, List<string> _TypesWhiteWallsFrm, Autodesk.Revit.DB.Document doc, List<MappingFloorCeilingType> _TypesFloorFrm, List<MappingFloorCeilingType> _TypesSeilFrm, List<string> _TypesUnceilingWalls, List<MappingFloorCeilingType> _TypesUnceilingFloors)
        {
            // This must come first, because every handler and value below refers to controls
            // created here.
            InitializeComponent();

            btnGuide.Click += (object sender, EventArgs e) => HelpForms.OpenInstruction("Отделка");
            btnGuide.MouseEnter += HelpForms.btnGuide_MouseEnter;
            btnGuide.MouseLeave += HelpForms.btnGuide_MouseLeave;
            // The designer sets KeyPreview, so this handler sees key presses before the focused
            // control does.
            KeyDown += (object sender, System.Windows.Forms.KeyEventArgs e) => HelpForms.Form1_KeyDown(e, this);

            btnYouTube.Click += (object sender, EventArgs e) => HelpForms.btnYouTube_Click(HelpYouTubeVideos.GetLink(namePlug, 1));
            btnYouTube.MouseEnter += (object sender, EventArgs e) => HelpForms.btnYouTube_MouseEnter(namePlug, btnYouTube);
            btnYouTube.MouseLeave += HelpForms.btnYouTube_MouseLeave;
            //Подключаем изображения к кнопкам
            btnYouTube.Image = new Bitmap(Properties.Resources.YouTube_Серый);
            btnGuide.Image = new Bitmap(Properties.Resources.BS_info_grey_24);

            // The designer sets StartPosition to Manual, so this computed location is kept rather
            // than overridden when the form is shown.
            Location = HelpForms.Position();
            TR.TranslateForm(this);
            // Each grid gets the same helper, with the grid itself passed in so the helper knows
            // which one fired.
            dgv1.CurrentCellDirtyStateChanged += (object sender, System.EventArgs e) => HelpForms.DataGridView_CurrentCellDirtyStateChanged(this, e, dgv1);
            dgv2.CurrentCellDirtyStateChanged += (object sender, System.EventArgs e) => HelpForms.DataGridView_CurrentCellDirtyStateChanged(this, e, dgv2);
            dgvUnceiling.CurrentCellDirtyStateChanged += (object sender, System.EventArgs e) => HelpForms.DataGridView_CurrentCellDirtyStateChanged(this, e, dgvUnceiling);
            TypesBlackWallsFrm = _TypesBlackWallsFrm;
            TypesWhiteWallsFrm = _TypesWhiteWallsFrm;
            TypesUnceilingWalls = _TypesUnceilingWalls;
            TypesFloorFrm = _TypesFloorFrm;
            TypesSeilFrm = _TypesSeilFrm;
            TypesUnceilingFloors = _TypesUnceilingFloors;
            // The set handlers receive the combo itself, or the whole form, so the helpers can
            // read and write the form's public controls.
            btnDeleteSetChecks.Click += (object sender, EventArgs e) => HelperSetFinishing.DeleteSetChecksFromXML(cbxSets);
            btnSaveSet.Click += (object sender, EventArgs e) => HelperSetFinishing.AddNewSetXML(cbxSets, this);
            cbxSets.SelectedIndexChanged += (object sender, EventArgs e) => HelperSetFinishing.SelectSet(cbxSets.Text, this);
            // The SelectedIndexChanged handler is attached before the list is filled. If filling
            // changes the selection, SelectSet runs now, and the config values read further down
            // then overwrite what it set.
            HelperSetFinishing.FillComboboxSetsChecks(cbxSets);

            new ToolTip().SetToolTip(btnResetStoryRow, TR.GT("Снять мэппинг по выбранным строкам"));
            new ToolTip().SetToolTip(btnResetStory, TR.GT("Снять мэппинг по всем строкам"));
            new ToolTip().SetToolTip(btnResetStoryRowUnceiling, TR.GT("Снять мэппинг по выбранным строкам"));
            new ToolTip().SetToolTip(btnResetStoryUnceiling, TR.GT("Снять мэппинг по всем строкам"));
            // false clears only the selected rows and true clears every row. Table 1 is the wall
            // grid of the current mode, and table 2 is dgvUnceiling.
            btnResetStoryRow.Click += (object sender, EventArgs e) => ClearValueByRows(false, 1);
            btnResetStory.Click += (object sender, EventArgs e) => ClearValueByRows(true, 1);
            btnResetStoryRowUnceiling.Click += (object sender, EventArgs e) => ClearValueByRows(false, 2);
            btnResetStoryUnceiling.Click += (object sender, EventArgs e) => ClearValueByRows(true, 2);
            // Every toggle goes through EnableControls, which recomputes the whole state from all
            // controls rather than reacting only to the one that changed.
            chxCeilingByRoom.CheckedChanged += (object sender, EventArgs e) => EnableControls();
            chxFloorByRoom.CheckedChanged += (object sender, EventArgs e) => EnableControls();
            chxByRoomHeight.CheckedChanged += (object sender, EventArgs e) => EnableControls();
            chbxCreateWalls.CheckedChanged += (object sender, EventArgs e) => EnableControls();
            chbxCreateFloor.CheckedChanged += (object sender, EventArgs e) => EnableControls();
            cbhxCreateUnceiling.CheckedChanged += (object sender, EventArgs e) => EnableControls();
            chbxFromFloor.CheckedChanged += (object sender, EventArgs e) => EnableControls();
            rbtTwoWalls.CheckedChanged += (object sender, EventArgs e) => EnableControls();
            rbtOneWall.CheckedChanged += (object sender, EventArgs e) => EnableControls();
            chbxCreateCeiling.CheckedChanged += (object sender, EventArgs e) => EnableControls();
            chbxCreateCeilUnceiling.CheckedChanged += (object sender, EventArgs e) => EnableControls();
            //Панели для отключенных элементов
            CreateBackGround(groupBoxWalls);
            CreateBackGround(groupBoxFloors);
            CreateBackGround(groupBoxCeilings);
            CreateBackGround(gbxUnceiling);
            //Работа с файлом конфигурации. Считывание прошлых введеных значений.
            _doc = doc;

            // Every value read here has a matching Write in FrmCreateFinishing_FormClosing under
            // the same key. The second argument of Read is the default passed in for that key.
            GARDELIX.Config c10 = new GARDELIX.Config("");
            // Defaults are 3000 for the single wall height, and 2000 and 1000 for the two walls of
            // the two-wall mode. The labels give these in millimetres.
            string c1 = c10.Read("FrmCreateFinishing1", "3000");
            tbxHeightWall.Text = c1;

            string c1a = c10.Read("FrmCreateFinishingtbx1_Var2", "2000");
            tbxHeightWall1.Text = c1a;
            string c1b = c10.Read("FrmCreateFinishingtbx2_Var2", "1000");
            tbxHeightWall2.Text = c1b;

            string c2 = c10.Read("FrmCreateFinishing2", "3000");
            tbxHeightCeiling.Text = c2;
            string c3 = c10.Read("FrmCreateFinishing3", "0");
            tbxHeightFloor.Text = c3;


            // This loop only creates empty rows, one per existing type in each grid. The cells are
            // filled by index in the loop below.
            foreach (string s in TypesBlackWallsFrm)
            {
                dgv1.Rows.Add();
                dgv2.Rows.Add();
                dgvUnceiling.Rows.Add();
            }
            // Column Items apply to every cell in the column, so adding them once after the rows
            // exist covers all rows.
            TypeWhiteWall.Items.AddRange(TypesWhiteWallsFrm.ToArray());
            TypeWhiteWall1.Items.AddRange(TypesWhiteWallsFrm.ToArray());
            TypeWhiteWall2.Items.AddRange(TypesWhiteWallsFrm.ToArray());
            TypeWhiteWallUnceiling.Items.AddRange(TypesUnceilingWalls.ToArray());
            // Earlier mappings are matched by nameWall against the existing type name.
            // FirstOrDefault takes the first match if a name was stored more than once.
            List<WallSelectedForStory> selected = new WallSelectedForStory().GetWallSelectedForStory();
            for (int i = 0; i < TypesBlackWallsFrm.Count; i++)
            {
                dgv1.Rows[i].Cells[0].Value = TypesBlackWallsFrm[i].ToString();
                dgv2.Rows[i].Cells[0].Value = TypesBlackWallsFrm[i].ToString();
                dgvUnceiling.Rows[i].Cells[0].Value = TypesBlackWallsFrm[i].ToString();
                var find = selected.Where(x => x.nameWall == TypesBlackWallsFrm[i]).FirstOrDefault();
                if (find != null)
                {
                    string wall1 = find.newWall;
                    string wall2 = find.newWall1;
                    string wall3 = find.newWall2;
                    string wallUnceiling = find.newWallUnceiling;
                    // A stored name is applied only if it is non-empty and still in the current
                    // type list. A type that is missing from the model leaves the cell empty, so
                    // the combo cell never holds a value absent from its Items, which DataGridView
                    // would report as a data error.
                    if (!string.IsNullOrEmpty(wall1) && TypesWhiteWallsFrm.Contains(wall1)) dgv1.Rows[i].Cells[1].Value = wall1;
                    if (!string.IsNullOrEmpty(wall2) && TypesWhiteWallsFrm.Contains(wall2)) dgv2.Rows[i].Cells[1].Value = wall2;
                    if (!string.IsNullOrEmpty(wall3) && TypesWhiteWallsFrm.Contains(wall3)) dgv2.Rows[i].Cells[2].Value = wall3;
                    if (!string.IsNullOrEmpty(wallUnceiling) && TypesUnceilingWalls.Contains(wallUnceiling)) dgvUnceiling.Rows[i].Cells[1].Value = wallUnceiling;
                }
            }

            // The saved type name is restored only if it is still among the current names.
            // Otherwise the combo's text stays empty. The ceiling and above-ceiling combos below
            // follow the same rule.
            List<string> Floors = TypesFloorFrm.Select(x => x.name).ToList();
            cbxFloorTypes.Items.AddRange(Floors.ToArray());
            HelpForms.AutoSizeCombobox(cbxFloorTypes);
            string c4 = c10.Read("FrmCreateFinishingcbx1", "");
            if (Floors.Contains(c4))
            {
                cbxFloorTypes.Text = c4;
            }
            List<string> Seils = TypesSeilFrm.Select(x => x.name).ToList();
            cbxCeilingsTypes.Items.AddRange(Seils.ToArray());
            HelpForms.AutoSizeCombobox(cbxCeilingsTypes);
            string c5 = c10.Read("FrmCreateFinishingcbx2", "");
            if (Seils.Contains(c5))
            {
                cbxCeilingsTypes.Text = c5;
            }
            List<string> Unceilings = TypesUnceilingFloors.Select(x => x.name).ToList();
            cbxUnceilingTypes.Items.AddRange(Unceilings.ToArray());
            HelpForms.AutoSizeCombobox(cbxUnceilingTypes);
            string c8 = c10.Read("FrmCreateFinishingcbxUnceilingTypes", "");
            if (Unceilings.Contains(c8))
            {
                cbxUnceilingTypes.Text = c8;
            }
            // Only the stored "Да" selects the bottom option. Any other value, including the empty
            // default on first run, selects the top option.
            string c6 = c10.Read("FrmCreateFinishingrbt1", "");
            if (c6 == "Да")
            {
                rbtCeilingBotton.Checked = true;
                rbtCeilingTop.Checked = false;
            }
            else
            {
                rbtCeilingBotton.Checked = false;
                rbtCeilingTop.Checked = true;
            }

            // Flags are stored as "Да" or "Нет". Every comparison here checks for "Да" alone, so
            // any other stored text reads as unchecked.
            string c7 = c10.Read("FrmCreateFinishingchx1", "Нет");
            if (c7 == "Да") chbxFromFloor.Checked = true; else chbxFromFloor.Checked = false;
            string c71 = c10.Read("FrmCreateFinishingchx2", "Нет");
            if (c71 == "Да") chbsToCeiling.Checked = true; else chbsToCeiling.Checked = false;
            string c9 = c10.Read("FrmCreateFinishingchx3", "Нет");
            if (c9 == "Да") chxByRoomHeight.Checked = true; else chxByRoomHeight.Checked = false;
            string c91 = c10.Read("FrmCreateFinishingchx4", "Нет");
            if (c91 == "Да") chxFloorByRoom.Checked = true; else chxFloorByRoom.Checked = false;
            string c92 = c10.Read("FrmCreateFinishingchx5", "Нет");
            if (c92 == "Да") chxCeilingByRoom.Checked = true; else chxCeilingByRoom.Checked = false;

            // Setting Checked to true raises CheckedChanged and runs EnableControls with the state
            // restored so far. When the flag is off and Checked is already false, no event fires,
            // so the wall controls are disabled explicitly here. EnableControls at the end
            // recomputes all of this anyway.
            string x3 = c10.Read("FrmCreateFinishingchbxCreateWalls", "Нет");
            if (x3 == "Да") chbxCreateWalls.Checked = true;
            else
            {
                chbxCreateWalls.Checked = false;
                groupBoxWalls.Enabled = false;
                rbtOneWall.Enabled = false;
                rbtTwoWalls.Enabled = false;
                lbl1_Var1.Enabled = false;
                chbxFromFloor.Enabled = false;
                chbsToCeiling.Enabled = false;
                tbxHeightWall1.Enabled = false;
                tbxHeightWall.Enabled = false;
                lbl3_Var2.Enabled = false;
                chxByRoomHeight.Enabled = false;
                tbxHeightWall2.Enabled = false;
            }

            // The same pattern is used for floors and ceilings, but only the group box is
            // disabled.
            string x4 = c10.Read("FrmCreateFinishingchbxCreateFloor", "Нет");
            if (x4 == "Да") chbxCreateFloor.Checked = true;
            else
            {
                chbxCreateFloor.Checked = false;
                groupBoxFloors.Enabled = false;
            }

            string x5 = c10.Read("FrmCreateFinishingchbxCreateCeiling", "Нет");
            if (x5 == "Да") chbxCreateCeiling.Checked = true;
            else
            {
                chbxCreateCeiling.Checked = false;
                groupBoxCeilings.Enabled = false;
            }
            // Unlike most flags, this one defaults to "Да", so it starts checked on first run. The
            // wall-joining flag and the bottom ceiling option below also default to checked.
            string x6 = c10.Read("FrmCreateFinishingchbxNoBoundRooms", "Да");
            if (x6 == "Да") chbxNoBoundRooms.Checked = true; else chbxNoBoundRooms.Checked = false;
            tbxHeightfromLevel.Text = c10.Read("FrmCreateFinishingtbxHeightfromLevel", "0");

            string x7 = c10.Read("FrmCreateFinishingcbhxCreateUnceiling", "Нет");
            if (x7 == "Да") cbhxCreateUnceiling.Checked = true; else cbhxCreateUnceiling.Checked = false;
            // The mode is stored as "1" or "2", and anything other than "1" selects two walls.
            // Both radios sit in groupBoxWalls, so checking one clears the other.
            string x8 = c10.Read("FrmCreateFinishingrbtOneWall", "1");
            if (x8 == "1") rbtOneWall.Checked = true; else rbtTwoWalls.Checked = true;

            tbxHeightUnceiling.Text = c10.Read("FrmCreateFinishingtbxHeightUnceiling", "1000");
            // First-run defaults for the above-ceiling walls are a height of 1000 and an offset
            // from the level of 3000.
            tbxHeightfromLevelUnceiling.Text = c10.Read("FrmCreateFinishingtbxHeightfromLevelUnceiling", "3000");


            string x9 = c10.Read("FrmCreateFinishingchbxCreateCeilUnceiling", "Нет");
            if (x9 == "Да") chbxCreateCeilUnceiling.Checked = true; else chbxCreateCeilUnceiling.Checked = false;
            string x10 = c10.Read("FrmCreateFinishingrbtUnCeilingBotton", "Да");
            // Both radios sit in gbxUnceiling, so checking one clears the other, as in the wall
            // mode above.
            if (x10 == "Да") rbtUnCeilingBotton.Checked = true; else rbtUnCeilingTop.Checked = true;

            string x11 = c10.Read("FrmCreateFinishingchbxWriteRoomNumber", "Нет");
            if (x11 == "Да") chbxWriteRoomNumber.Checked = true; else chbxWriteRoomNumber.Checked = false;

            string x12 = c10.Read("FrmCreateFinishingchbxUnionWalls", "Да");
            if (x12 == "Да") chbxUnionWalls.Checked = true; else chbxUnionWalls.Checked = false;

            string x13 = c10.Read("FrmCreateFinishingchbxCreateOpenings", "Нет");
            if (x13 == "Да") chbxCreateOpenings.Checked = true; else chbxCreateOpenings.Checked = false;

            // This final call settles every control after all values are restored, whatever order
            // the earlier CheckedChanged events fired in.
            EnableControls();
            // Only the two wall grids are attached. dgvUnceiling keeps its designer column widths.
            DgvComboAutoWidth.Attach(dgv1);
            DgvComboAutoWidth.Attach(dgv2);
        }
        /// <summary>
        /// Writes back every value the constructor reads, under the same keys. Texts are saved as
        /// typed, without checking that they are numbers, and appear again as typed on the next
        /// run.
        /// </summary>
        private void FrmCreateFinishing_FormClosing(object sender, FormClosingEventArgs e)
        {
            //Сохраняем данные в файл конфигурации
            GARDELIX.Config c = new GARDELIX.Config("");
            // Window position is stored under the plain keys X and Y, not under the form's own key
            // prefix.
            c.Write("X", Location.X.ToString());
            c.Write("Y", Location.Y.ToString());

            c.Write("FrmCreateFinishing1", tbxHeightWall.Text);
            c.Write("FrmCreateFinishingtbx1_Var2", tbxHeightWall1.Text);
            c.Write("FrmCreateFinishingtbx2_Var2", tbxHeightWall2.Text);
            c.Write("FrmCreateFinishing2", tbxHeightCeiling.Text);
            c.Write("FrmCreateFinishing3", tbxHeightFloor.Text);
            c.Write("FrmCreateFinishingcbx1", cbxFloorTypes.Text);
            c.Write("FrmCreateFinishingcbx2", cbxCeilingsTypes.Text);
            // Checked is written as "Да" and unchecked as "Нет", matching the "Да" tests in the
            // constructor.
            if (rbtCeilingBotton.Checked) c.Write("FrmCreateFinishingrbt1", "Да"); else c.Write("FrmCreateFinishingrbt1", "Нет");
            if (chbxFromFloor.Checked) c.Write("FrmCreateFinishingchx1", "Да"); else c.Write("FrmCreateFinishingchx1", "Нет");
            if (chbsToCeiling.Checked) c.Write("FrmCreateFinishingchx2", "Да"); else c.Write("FrmCreateFinishingchx2", "Нет");
            if (chxByRoomHeight.Checked) c.Write("FrmCreateFinishingchx3", "Да"); else c.Write("FrmCreateFinishingchx3", "Нет");
            if (chxFloorByRoom.Checked) c.Write("FrmCreateFinishingchx4", "Да"); else c.Write("FrmCreateFinishingchx4", "Нет");
            if (chxCeilingByRoom.Checked) c.Write("FrmCreateFinishingchx5", "Да"); else c.Write("FrmCreateFinishingchx5", "Нет");
            if (chbxCreateWalls.Checked) c.Write("FrmCreateFinishingchbxCreateWalls", "Да"); else c.Write("FrmCreateFinishingchbxCreateWalls", "Нет");
            if (chbxCreateFloor.Checked) c.Write("FrmCreateFinishingchbxCreateFloor", "Да"); else c.Write("FrmCreateFinishingchbxCreateFloor", "Нет");
            if (chbxCreateCeiling.Checked) c.Write("FrmCreateFinishingchbxCreateCeiling", "Да"); else c.Write("FrmCreateFinishingchbxCreateCeiling", "Нет");
            if (chbxNoBoundRooms.Checked) c.Write("FrmCreateFinishingchbxNoBoundRooms", "Да"); else c.Write("FrmCreateFinishingchbxNoBoundRooms", "Нет");
            c.Write("FrmCreateFinishingtbxHeightfromLevel", tbxHeightfromLevel.Text);

            if (cbhxCreateUnceiling.Checked) c.Write("FrmCreateFinishingcbhxCreateUnceiling", "Да"); else c.Write("FrmCreateFinishingcbhxCreateUnceiling", "Нет");
            // Written as "1" or "2". The constructor treats every value except "1" as two-wall
            // mode.
            if (rbtOneWall.Checked) c.Write("FrmCreateFinishingrbtOneWall", "1"); else c.Write("FrmCreateFinishingrbtOneWall", "2");
            c.Write("FrmCreateFinishingtbxHeightUnceiling", tbxHeightUnceiling.Text);
            c.Write("FrmCreateFinishingtbxHeightfromLevelUnceiling", tbxHeightfromLevelUnceiling.Text);
            if (chbxCreateCeilUnceiling.Checked) c.Write("FrmCreateFinishingchbxCreateCeilUnceiling", "Да"); else c.Write("FrmCreateFinishingchbxCreateCeilUnceiling", "Нет");
            c.Write("FrmCreateFinishingcbxUnceilingTypes", cbxUnceilingTypes.Text);
            if (rbtUnCeilingBotton.Checked) c.Write("FrmCreateFinishingrbtUnCeilingBotton", "Да"); else c.Write("FrmCreateFinishingrbtUnCeilingBotton", "Нет");

            if (chbxWriteRoomNumber.Checked) c.Write("FrmCreateFinishingchbxWriteRoomNumber", "Да"); else c.Write("FrmCreateFinishingchbxWriteRoomNumber", "Нет");
            if (chbxUnionWalls.Checked) c.Write("FrmCreateFinishingchbxUnionWalls", "Да"); else c.Write("FrmCreateFinishingchbxUnionWalls", "Нет");
            if (chbxCreateOpenings.Checked) c.Write("FrmCreateFinishingchbxCreateOpenings", "Да"); else c.Write("FrmCreateFinishingchbxCreateOpenings", "Нет");
            // Mappings from all three grids are saved whichever wall mode is active, so the grid
            // for the other mode keeps its choices for the next run.
            new WallSelectedForStory().SaveStoryWallSelected(dgv1, dgv2, dgvUnceiling);
        }
        /// <summary>
        /// Keeps both wall grids 72 px narrower and 510 px shorter than the form, and the wall
        /// group 64 px and 488 px smaller. For example, a form of 900 by 800 gives grids of 828 by
        /// 290 and a group of 836 by 312. The other groups keep their designer positions.
        /// </summary>
        private void FrmCreateFinishing_Resize(object sender, EventArgs e)
        {
            dgv2.Size = new Size(Size.Width - 72, Size.Height - 510);
            dgv1.Size = new Size(Size.Width - 72, Size.Height - 510);
            groupBoxWalls.Size = new Size(Size.Width - 64, Size.Height - 488);
        }

        /// <summary>
        /// Later blocks override earlier ones for the same control, so the order of the blocks
        /// matters. A child such as tbxHeightWall can be set enabled by a later block while its
        /// group box is disabled. It still cannot be used, because a control inside a disabled
        /// container is effectively disabled.
        /// </summary>
        public void EnableControls()
        {
            if (rbtOneWall.Checked)
            {
                dgv1.Visible = true;
                lbl1_Var1.Visible = true;
                tbxHeightWall.Visible = true;
                chbxFromFloor.Visible = true;
                chxByRoomHeight.Visible = true;

                dgv2.Visible = false;
                lbl1_2Var.Visible = false;
                tbxHeightWall1.Visible = false;
                lbl3_Var2.Visible = false;
                tbxHeightWall2.Visible = false;
            }
            // Two-wall mode also clears the floor-based and room-height checks. Each change raises
            // CheckedChanged, which runs EnableControls again inside this call, and that nested
            // run finishes a full recompute before this one continues.
            if (rbtTwoWalls.Checked)
            {
                dgv1.Visible = false;
                lbl1_Var1.Visible = false;
                tbxHeightWall.Visible = false;
                chbxFromFloor.Visible = false;
                chxByRoomHeight.Visible = false;
                chbxFromFloor.Checked = false;
                chxByRoomHeight.Checked = false;

                dgv2.Visible = true;
                lbl1_2Var.Visible = true;
                tbxHeightWall1.Visible = true;
                lbl3_Var2.Visible = true;
                tbxHeightWall2.Visible = true;
            }

            if (chbxCreateWalls.Checked)
            {
                groupBoxWalls.Enabled = true;
                rbtOneWall.Enabled = true;
                rbtTwoWalls.Enabled = true;
                lbl1_Var1.Enabled = true;
                chbxFromFloor.Enabled = true;
                chbsToCeiling.Enabled = true;
                tbxHeightWall1.Enabled = true;
                tbxHeightWall.Enabled = true;
                lbl3_Var2.Enabled = true;
                chxByRoomHeight.Enabled = true;
                tbxHeightWall2.Enabled = true;
            }
            else
            {
                groupBoxWalls.Enabled = false;
                rbtOneWall.Enabled = false;
                rbtTwoWalls.Enabled = false;
                lbl1_Var1.Enabled = false;
                chbxFromFloor.Enabled = false;
                chbsToCeiling.Enabled = false;
                tbxHeightWall1.Enabled = false;
                tbxHeightWall.Enabled = false;
                lbl3_Var2.Enabled = false;
                chxByRoomHeight.Enabled = false;
                tbxHeightWall2.Enabled = false;
            }

            // In room-height mode the manual height, the offset and both top and bottom options
            // are turned off. Clearing the two checks re-enters this method, as described above.
            if (chxByRoomHeight.Checked)
            {
                chbxFromFloor.Enabled = false;
                chbsToCeiling.Enabled = false;
                tbxHeightWall.Enabled = false;
                lbl1_Var1.Enabled = false;
                chbxFromFloor.Checked = false;
                chbsToCeiling.Checked = false;
                label1.Enabled = false;
                tbxHeightfromLevel.Enabled = false;
            }
            else
            {
                chbxFromFloor.Enabled = true;
                chbsToCeiling.Enabled = true;
                tbxHeightWall.Enabled = true;
                lbl1_Var1.Enabled = true;
                label1.Enabled = true;
                tbxHeightfromLevel.Enabled = true;
            }
            if (chxFloorByRoom.Checked)
            {
                tbxHeightFloor.Enabled = false;
                label7.Enabled = false;
            }
            else
            {
                tbxHeightFloor.Enabled = true;
                label7.Enabled = true;
            }
            if (chxCeilingByRoom.Checked)
            {
                tbxHeightCeiling.Enabled = false;
                label5.Enabled = false;
            }
            else
            {
                tbxHeightCeiling.Enabled = true;
                label5.Enabled = true;
            }

            if (chbxCreateFloor.Checked) groupBoxFloors.Enabled = true; else groupBoxFloors.Enabled = false;
            if (cbhxCreateUnceiling.Checked) gbxUnceiling.Enabled = true; else gbxUnceiling.Enabled = false;
            // This overrides the offset box state set in the room-height block. For example, with
            // room height off but "bottom from floor" checked, the block above enables
            // tbxHeightfromLevel and this line disables it again.
            if (chbxFromFloor.Checked || chxByRoomHeight.Checked) tbxHeightfromLevel.Enabled = false; else tbxHeightfromLevel.Enabled = true;
            if (chbxCreateCeiling.Checked) groupBoxCeilings.Enabled = true; else groupBoxCeilings.Enabled = false;
            // The type and bottom/top choice for the above-ceiling ceiling depend only on this
            // check. Their group box still disables them when the above-ceiling section is off.
            if (chbxCreateCeilUnceiling.Checked)
            {
                cbxUnceilingTypes.Enabled = true;
                rbtUnCeilingBotton.Enabled = true;
                rbtUnCeilingTop.Enabled = true;
            }
            else
            {
                cbxUnceilingTypes.Enabled = false;
                rbtUnCeilingBotton.Enabled = false;
                rbtUnCeilingTop.Enabled = false;
            }
        }
        /// <summary>
        /// table 1 clears the wall grid of the current mode and table 2 the above-ceiling grid.
        /// Column 0 holds the existing type name and is kept; every other column is set to null.
        /// table must be 1 or 2, and for 1 a mode radio must be checked; otherwise dgv stays null.
        /// </summary>
        public void ClearValueByRows(bool all, int table)
        {
            DataGridView dgv = null;
            if (table == 1)
            {
                if (rbtOneWall.Checked) dgv = dgv1;
                if (rbtTwoWalls.Checked) dgv = dgv2;
            }
            if (table == 2) dgv = dgvUnceiling;
            // Two columns for dgv1 and dgvUnceiling and three for dgv2, so both finishing columns
            // of the two-wall grid are cleared.
            int CountColumn = dgv.Columns.Count;
            if (!all)
            {
                // With FullRowSelect, a row counts as selected when the user clicks any of its
                // cells. An empty selection clears nothing.
                foreach (DataGridViewRow row in dgv.SelectedRows)
                {
                    for (int i = 1; i < CountColumn; i++) row.Cells[i].Value = null;
                }
            }
            else
            {
                foreach (DataGridViewRow row in dgv.Rows)
                {
                    for (int i = 1; i < CountColumn; i++) row.Cells[i].Value = null;
                }
            }
        }
        /// <summary>
        /// Adds a translucent panel, with alpha 70 over light grey, to the form rather than to the
        /// group box, and places it over the box. Size and location are copied from the box once,
        /// at this call. Later changes made by FrmCreateFinishing_Resize do not reach the panel.
        /// </summary>
        public void CreateBackGround(GroupBox groupBox)
        {
            Panel overlayPanel = new Panel
            {
                Size = groupBox.Size,
                Location = groupBox.Location,
                BackColor = Color.FromArgb(70, Color.LightGray),
                Visible = false,
            };
            Controls.Add(overlayPanel);
            // Brought to the front so that, when visible, it covers the group box added earlier by
            // the designer.
            overlayPanel.BringToFront();
            // The panel follows the box's Enabled state from then on. It appears whenever the box
            // is disabled and starts hidden.
            groupBox.EnabledChanged += (s, e) =>
            {
                overlayPanel.Visible = !groupBox.Enabled;
            };
        }
    }
}
