/*
 * Shows the holes of a Revit document in a grid and lets the user filter them by level, section,
 * role approval, custom rules and the date of the latest history entry. The constructor loads the
 * hole list once into AllHoles and fills the filter combo boxes from it. After that, every filter
 * change rebuilds the grid from that cached list through UpdateTable. Actions that change the
 * model put data into handler, set a request id and raise exEvent, so Revit runs the work later in
 * API context. Which columns are visible comes from SettingVisionColumnsManager and is applied
 * again after the settings dialog closes.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace TorteVan
{
    public partial class FrmManagerHoles : BimForm
    {
        private Document doc;        
        private UIDocument uidoc;
        /// <summary>
        /// handler and exEvent work as a pair: the form stores input and a request id in handler,
        /// and raising exEvent lets Revit call the handler when the API is available.
        /// </summary>
        private RequestHandlerHoles handler;
        private ExternalEvent exEvent;
        private UIApplication uiapp;
        /// <summary>
        /// Key passed to the help helpers to pick the video link, tooltip and instruction for this
        /// form.
        /// </summary>
        private string namePlug = "Менеджер отверстий";
        /// <summary>
        /// Custom filter rules read from CustomFilterRule.GetFromStoryFilterRules; an empty list
        /// turns custom filtering off in UpdateTable.
        /// </summary>
        List<CustomFilterRule> AllListRules = new List<CustomFilterRule>();
        /// <summary>
        /// Assigned only in the constructor, so holes added to the model later do not show up until
        /// the form is opened again; starts as an empty list, so an early UpdateTable just yields
        /// an empty grid.
        /// </summary>
        List<HoleInfoClass> AllHoles = new List<HoleInfoClass>();
        public DataGridView dgv2;
        private Label label1;
        public ComboBox cbxLevels;
        private Label label2;
        public ComboBox cbxMarkaRazdels;        
        public Button btnCard;        
        private ComboBox cbxRol;
        private GroupBox groupBox1;
        private RadioButton rbtUnAgree;
        private RadioButton rbtAgree;
        public CheckBox chbxSeeInThreeD;
        private Button btnYouTube;
        public Button btnSetting;
        private CheckBox chbxFilterByDate;
        private DateTimePicker dateStart;
        private Label lblFrom;
        private Label lblTo;
        private DateTimePicker dateEnd;
        public Button btnWriteHistoryInParameter;
        public Button btnClearHistory;
        public Button btnCheck;
        public Button btnCheckIntersect;
        public Button btnCustomFolters;

        public FrmManagerHoles(Document _doc,
            UIDocument _uidoc,
            RequestHandlerHoles _handler,
            ExternalEvent _exEvent,
            UIApplication _uiapp)
        {
            InitializeComponent();
            // Works because the designer sets KeyPreview, so the form sees key presses before the
            // focused control does.
            KeyDown += (sender, e) => HelpForms.Form1_KeyDown(e, this);
            btnYouTube.Click += (sender, e) => HelpForms.btnYouTube_Click(HelpYouTubeVideos.GetLink(namePlug, 1));
            btnYouTube.MouseEnter += (sender, e) => HelpForms.btnYouTube_MouseEnter(namePlug, btnYouTube);
            btnYouTube.MouseLeave += HelpForms.btnYouTube_MouseLeave;
            btnYouTube.Image = new Bitmap(Properties.Resources.YouTube_Серый);
            Location = HelpForms.Position();
            cbxLevels.SelectedIndexChanged += (sender, e) => UpdateTable();
            cbxMarkaRazdels.SelectedIndexChanged += (sender, e) => UpdateTable();
            rbtUnAgree.CheckedChanged += (sender, e) => UpdateTable();
            rbtAgree.CheckedChanged += (sender, e) => UpdateTable();
            // Role and date-filter changes go through EnableControls, which adjusts the dependent
            // controls and then calls UpdateTable itself.
            cbxRol.SelectedIndexChanged += (sender, e) => EnableControls();
            chbxFilterByDate.CheckedChanged += (sender, e) => EnableControls();
            btnGuide.MouseEnter += HelpForms.btnGuide_MouseEnter;
            btnGuide.MouseLeave += HelpForms.btnGuide_MouseLeave;
            btnGuide.Image = new Bitmap(Properties.Resources.BS_info_grey_24);
            btnGuide.Click += (sender, e) => HelpForms.OpenInstruction(namePlug);

            doc = _doc; uidoc = _uidoc; uiapp = _uiapp;
            handler = _handler; exEvent = _exEvent;
            TR.TranslateForm(this);
            // Rules must be loaded before the first UpdateTable, or the first grid would skip the
            // custom filters.
            AllListRules = CustomFilterRule.GetFromStoryFilterRules();

            GARDELIX.Config cnf = new GARDELIX.Config("");
            // The translated "Все" acts as the "no filter" value; UpdateTable and EnableControls
            // compare the text against it, so it must be produced by the same TR.GT call.
            cbxLevels.Text = TR.GT("Все");
            cbxMarkaRazdels.Text = TR.GT("Все");
            cbxRol.Text = TR.GT("Все");
            dateStart.Value = DateTime.Now.AddMonths(-1);
            // Subscribed after the start value is set, so setting the default one-month range does
            // not trigger a rebuild.
            dateStart.ValueChanged += (sender, e) => UpdateTable();
            dateEnd.ValueChanged += (sender, e) => UpdateTable();
            AllHoles = HelperHoles.GetAllHoleInfoClass(doc);

            // Holes with no level are left out here and are also never shown in the grid.
            List<string> level = AllHoles
                .Where(x => x.level != null).
                Select(x => x.level.Name)
                .Distinct()
                .ToList();

            List<string> marka = AllHoles
                .Select(x => x.markaRazdels)
                .Distinct()
                .ToList();

            level.Sort();
            marka.Sort();

            // Inserted after sorting so the "all" entry stays first instead of being sorted among
            // the names.
            level.Insert(0, TR.GT("Все"));
            marka.Insert(0, TR.GT("Все"));

            cbxLevels.Items.AddRange(level.ToArray());
            cbxMarkaRazdels.Items.AddRange(marka.ToArray());

            EnableControls();
            UpdateTable();
            HideOpenColumn();
            HelpForms.GetOldSizeForm(this);


            //Скрыть кнопку Очистить историю если пользователь не админ
            string userName; string userNameFull;
            // The clear-history button stays visible only when the user name from CheckUser equals
            // HoleConstants.admin.
            HelperHoles.CheckUser(out userName, out userNameFull, true);
            if (userName != HoleConstants.admin)
                btnClearHistory.Visible = false;
            
        }
        #region Handlers
        /// <summary>
        /// Saves the window position to GARDELIX.Config and the size through HelpForms, for use the
        /// next time the form opens.
        /// </summary>
        private void FindChangeFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            GARDELIX.Config cnf = new GARDELIX.Config("");
            cnf.Write("X", Location.X.ToString());
            cnf.Write("Y", Location.Y.ToString());
            HelpForms.SetOldSizeForm(this);
        }
        #endregion       

        /// <summary>
        /// Empties the grid, then walks AllHoles in order through the level, section, role,
        /// custom-rule, date and null-level checks; each hole that passes becomes one row. row is
        /// both the index of the row just added and, plus one, its displayed number, so numbering
        /// has no gaps: if the 1st and 3rd holes pass, they show as 1 and 2.
        /// </summary>
        private void UpdateTable()
        {
            dgv2.Rows.Clear();
            dgv2.Refresh();

            FilteredElementCollector collHoles = new FilteredElementCollector(doc);
            IList<Element> Holes = collHoles.OfCategory(BuiltInCategory.OST_GenericModel).WhereElementIsNotElementType().ToElements();
            List<FamilyInstance> HolesList = new List<FamilyInstance>();
            List<string> list = new List<string>();            
            List<string> levList = new List<string>();
            int row = 0;
            foreach (HoleInfoClass holeInfo in AllHoles)
            {
                //Если отверстие не подходит под фильтр по уровню - пропуск
                if (cbxLevels.Text != TR.GT("Все"))
                    if (holeInfo.level == null || holeInfo.level.Name != cbxLevels.Text)                    
                        continue;                    

                if (cbxMarkaRazdels.Text != TR.GT("Все"))
                    if (holeInfo.markaRazdels != cbxMarkaRazdels.Text)
                        continue;

                // If the role text matches none of the three HoleConstants values, no role
                // filtering happens. With rbtAgree checked only holes whose flag for that role is
                // true are kept; otherwise only holes whose flag is false.
                if (cbxRol.Text != TR.GT("Все"))
                {
                    string rol = cbxRol.Text;
                    if (rol == HoleConstants.architektor)
                    {
                        if (rbtAgree.Checked)
                        {
                            if (!holeInfo.ARUserAgree)
                                continue;
                        }
                        else
                        {
                            if (holeInfo.ARUserAgree)
                                continue;
                        }
                    }
                    if (rol == HoleConstants.konstruktor)
                    {
                        if (rbtAgree.Checked)
                        {
                            if (!holeInfo.KRUserAgree)
                                continue;
                        }
                        else
                        {
                            if (holeInfo.KRUserAgree)
                                continue;
                        }
                    }
                    if (rol == HoleConstants.ingener)
                    {
                        if (rbtAgree.Checked)
                        {
                            if (!holeInfo.IOSUserAgree)
                                continue;
                        }
                        else
                        {
                            if (holeInfo.IOSUserAgree)
                                continue;
                        }
                    }
                }

                //Проверка по фильтрам после запуска новых фильтров в плагине
                if (AllListRules.Count != 0)
                {
                    // An exception from rule evaluation is swallowed, so that hole is kept rather
                    // than skipped.
                    try
                    {
                        if (!HekperFilterClass.IsGoodElem(holeInfo.hole, AllListRules))
                            continue;
                    }
                    catch
                    {
                    }
                }


                // Holes without history keep an empty user and DateTime's default value, and the
                // date filter is not applied to them, so they pass even when it is on.
                string log = "";
                string user = "";
                DateTime dateTimeMax = new DateTime();
                //Проверка по датам
                if (holeInfo.ListStories.Count > 0)
                {
                    // The user comes from the last list entry while the date is the maximum over
                    // all entries; they match only if the list is ordered by date.
                    user = holeInfo.ListStories.Last().user;
                    dateTimeMax = holeInfo.ListStories.Select(x => x.date).Max();
                    log = dateTimeMax.ToString();
                    if (chbxFilterByDate.Checked)
                    { 
                        // The range includes both ends: a hole is kept when dateStart <= latest
                        // date <= dateEnd, and the picker values include a time of day.
                        if (
                            dateStart.Value > dateTimeMax ||
                            dateEnd.Value < dateTimeMax
                            )
                            continue;
                    }
                }

                if (holeInfo.level == null)
                    continue;

                // Rows[row] addresses the new row because the grid was cleared at the start and
                // AllowUserToAddRows is off, so each Add appends at index row.
                dgv2.Rows.Add();
                
                dgv2.Rows[row].Cells["lastDateTime"].Value = dateTimeMax;
                dgv2.Rows[row].Cells["lastUser"].Value = user;
                // Numeric indexes follow the designer column order (0 number, 1 Id, 2 level, 3
                // section, 4 shape, 5 host, 6 size, 7–9 approvals, 12 deletion); reordering the
                // designer columns breaks this, while columns 10 and 11 are addressed by name.
                dgv2.Rows[row].Cells[0].Value = Convert.ToString(row + 1);
                dgv2.Rows[row].Cells[1].Value = holeInfo.elId.ToString();
                dgv2.Rows[row].Cells[2].Value = holeInfo.level.Name;
                dgv2.Rows[row].Cells[3].Value = holeInfo.markaRazdels;
                // If the shape is neither rect nor round, the cell stays empty; the host cell
                // below works the same way.
                if (holeInfo.typeHoleForm == typeHoleByForm.rect)
                    dgv2.Rows[row].Cells[4].Value = TR.GT("Прямоугольное");
                if (holeInfo.typeHoleForm == typeHoleByForm.round)
                    dgv2.Rows[row].Cells[4].Value = TR.GT("Круглое");

                dgv2.Rows[row].Cells[6].Value = holeInfo.size;
                if (holeInfo.typeHoleLoc == typeHoleLocation.vert)
                    dgv2.Rows[row].Cells[5].Value = TR.GT("Стена");
                if (holeInfo.typeHoleLoc == typeHoleLocation.gor)
                    dgv2.Rows[row].Cells[5].Value = TR.GT("Перекрытие");

                if (holeInfo.ARUserAgree)
                    dgv2.Rows[row].Cells[7].Value = true;
                else dgv2.Rows[row].Cells[7].Value = false;
                if (holeInfo.KRUserAgree)
                    dgv2.Rows[row].Cells[8].Value = true;
                else dgv2.Rows[row].Cells[8].Value = false;
                if (holeInfo.IOSUserAgree)
                    dgv2.Rows[row].Cells[9].Value = true;
                else dgv2.Rows[row].Cells[9].Value = false;                
                
                //На удаление
                if (holeInfo.holeForDelete)
                    dgv2.Rows[row].Cells[12].Value = true;
                else dgv2.Rows[row].Cells[12].Value = false;
                row++;

            }

        }

        private void FrmNotes_SizeChanged(object sender, EventArgs e)
        {
            // Keeps fixed margins around the grid: a 1000×700 form gives a 967×555 grid.
            dgv2.Size = new System.Drawing.Size(-33 + this.Size.Width, -145 + this.Size.Height);
        }

        private void EnableControls()
        {
            // With no role chosen the radio buttons are disabled and rbtAgree is forced on. If
            // that changes its state, CheckedChanged fires an extra UpdateTable.
            if (cbxRol.Text == TR.GT("Все"))
            {
                rbtAgree.Enabled = false;
                rbtUnAgree.Enabled = false;
                rbtAgree.Checked = true;
            }
            else
            {
                rbtAgree.Enabled = true;
                rbtUnAgree.Enabled = true;
            }

            //Блок Отображения календарей фильтра Между....
            if (chbxFilterByDate.Checked)
            {
                lblFrom.Visible = true;
                lblTo.Visible = true;
                dateStart.Visible= true;
                dateEnd.Visible= true;
            }
            else
            {
                lblFrom.Visible =  false;
                lblTo.Visible = false;
                dateStart.Visible = false;
                dateEnd.Visible = false;
            }



            // Called from the constructor too, so the grid is built here as well as at the
            // explicit UpdateTable that follows.
            UpdateTable();
        }


        /// <summary>
        /// Reads the Id cell written by UpdateTable and looks the element up in doc. It builds a
        /// new HoleInfoClass rather than using the cached one, so the history shown is read from
        /// the element at click time.
        /// </summary>
        private void btnCard_Click(object sender, EventArgs e)
        {
            if (dgv2.CurrentRow == null)
                return;
            string id = dgv2.Rows[dgv2.CurrentRow.Index].Cells[1].Value.ToString();
            Element elem = doc.GetElement(new ElementId(Convert.ToInt32(id)));
            HoleInfoClass holeInfo = new HoleInfoClass(elem);
            if (!holeInfo.hasStory)
            {
                MessageBox.Show(TR.GT("У выбранного отверстия отсутствует история"), TR.GT("Сообщение"));                
                return;
            }
            FrmLogHole frm = new FrmLogHole(holeInfo);
            frm.ShowDialog();
        }

        /// <summary>
        /// The flag list and the column list are matched by index: flag i sets the visibility of
        /// column i. A new column needs an entry at the same position in both lists.
        /// </summary>
        private void HideOpenColumn()
        {
            SettingVisionColumnsManager col = new SettingVisionColumnsManager();
            List<bool> ListOpen = new List<bool>
            {
                col.number,
                col.id,
                col.level,
                col.razdel,
                col.shape,
                col.host,
                col.size,
                col.agreeAr,
                col.agreeKr,
                col.agreeIos,
                col.lastDayeTime,
                col.lastUser,
                col.holeToDelete
            };

            List<DataGridViewColumn> listClolumn = new List<DataGridViewColumn>
            {
                numberHole, Number, status, cat2, cat1, Osnova, id2, agreeAR, agreeKR, agreeIOS, lastDateTime, lastUser, holeToDelete
            };

            for (int i = 0; i < ListOpen.Count; i++)
            {
                if (ListOpen[i])
                    listClolumn[i].Visible = true;
                else listClolumn[i].Visible = false;
            }
        }

        private void btnSetting_Click(object sender, EventArgs e)
        {
            FrmClashSetting f = new FrmClashSetting();
            f.ShowDialog();
            // A new settings object is read after the dialog closes, so changes made in the dialog
            // take effect at once.
            HideOpenColumn();
        }

        /// <summary>
        /// Nothing happens unless the dialog reports run. formatWork 1 requests
        /// WriteHistoryInParameter, 2 requests WriteLevelsInShaftHoles, and any other value does
        /// nothing. Input and request are set before Raise because the handler runs only after the
        /// event is raised.
        /// </summary>
        private void btnWriteHistoryInParameter_Click(object sender, EventArgs e)
        {
            FrmWriteInfoInParameter f = new FrmWriteInfoInParameter(AllHoles, doc);
            f.ShowDialog();
            if (f.run)
            {
                if (f.formatWork == 1)
                {
                    handler.InputData(f);
                    handler.Request.Make(RequestHandlerHolesId.WriteHistoryInParameter);
                    exEvent.Raise();
                }
                else if (f.formatWork == 2)
                {
                    handler.InputData(f);
                    handler.Request.Make(RequestHandlerHolesId.WriteLevelsInShaftHoles);
                    exEvent.Raise();
                }
            }

        }       

        /// <summary>
        /// No input is needed; this button is reachable only by the admin user, because the
        /// constructor hides it for everyone else.
        /// </summary>
        private void btnClearHistory_Click(object sender, EventArgs e)
        {
            handler.InputData();
            handler.Request.Make(RequestHandlerHolesId.ClearHistory);
            exEvent.Raise();
        }

        private void btnCheck_Click(object sender, EventArgs e)
        {
            // The click only constructs the manager with the Revit application, handler and event;
            // the instance is not kept by the form.
            CheckHolesManager c = new CheckHolesManager(uiapp, handler, exEvent);            
        }

        private void btnCheckIntersect_Click(object sender, EventArgs e)
        {
            CheckIntersectHolesManager c = new CheckIntersectHolesManager(uiapp, handler, exEvent);
        }

        private void btnCustomFolters_Click(object sender, EventArgs e)
        {
            FrmCustomFilter f = new FrmCustomFilter(doc, AllHoles);
            f.ShowDialog();
            // Rules are read again after the modal dialog closes and the grid is rebuilt, so rules
            // edited there apply immediately.
            AllListRules = CustomFilterRule.GetFromStoryFilterRules();
            UpdateTable();
        }
    }
}
