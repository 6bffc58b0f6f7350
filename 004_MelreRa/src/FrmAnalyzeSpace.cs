/*
 * Compares rooms in a linked Revit model with the spaces of the current model, and lists each room
 * whose name, number or area now differs from the values recorded on the space found at its point.
 * The constructor fills the link and current-phase lists. Choosing a link runs SelectLink, which
 * gathers the link's rooms with positive area, offers their phases and then calls UpdateAllInfo.
 * UpdateAllInfo also reruns whenever either phase changes: it matches rooms to spaces, rebuilds
 * ListInfoLinkSpase and the level list, and hands off to UpdateTable, which draws the grid under
 * the level filter. The Excel export copies the grid's first four columns. Settings come from
 * GARDELIX.Config, and the chosen phase is written back there on closing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Architecture;
using Autodesk.Revit.DB.Mechanical;
using Autodesk.Revit.DB.ExtensibleStorage;
using Microsoft.Win32;
using System.Drawing;
using System.Windows.Forms;
using Autodesk.Revit;


namespace MelreRa
{
    public partial class FrmAnalyzeSpace : BimForm
    {
        /// <summary>
        /// Identifies the extensible-storage schema whose entity on a space holds the RoomName,
        /// RoomNumber and RoomArea fields read in UpdateAllInfo.
        /// </summary>
        public string schemaGuid = "720080CB-DA99-40DC-9415-E53F280AA1F8";
        public Document doc;//Текущий документ
        /// <summary>
        /// Set together with ArDoc by SelectLink; UpdateAllInfo needs both, for the link's
        /// transform and for reading its rooms and levels.
        /// </summary>
        public RevitLinkInstance ArLink = null;//Текущая связь
        public Document ArDoc = null;//Текущий документ связи
        /// <summary>
        /// Result rows of UpdateAllInfo; each one is a room with at least one detected change, and
        /// UpdateTable renders them.
        /// </summary>
        public List<InfoLinkSpase> ListInfoLinkSpase;//Список информации по каждой комнате
        /// <summary>
        /// Rooms of the chosen link with positive area, rebuilt by SelectLink and filtered by link
        /// phase in UpdateAllInfo.
        /// </summary>
        public List<RoomInfoForSpace> ListRoomInfoForSpace;//Список помещений
        /// <summary>
        /// Settings dialog, opened when a required parameter name is missing from the
        /// configuration.
        /// </summary>
        private FrmIOSSetting f3;

        public FrmAnalyzeSpace(Document _doc, List<string> ListLinks)
        {
            _designerSize = new System.Drawing.Size(864, 616);
            InitializeComponent();
            // Дизайн +
            this.KeyDown += (sender, e) => HelpForms.Form1_KeyDown(e, this);
            btnYouTube.Click += (sender, e) => HelpForms.btnYouTube_Click(HelpYouTubeVideos.GetLink(namePlug, 1));
            btnYouTube.MouseEnter += (sender, e) => HelpForms.btnYouTube_MouseEnter(namePlug, btnYouTube);
            btnYouTube.MouseLeave += new System.EventHandler(HelpForms.btnYouTube_MouseLeave);
            btnYouTube.Image = new Bitmap(Properties.Resources.YouTube_Серый); // youtube

            // Changing the level only refilters existing results, while changing the link or
            // either phase recomputes them.
            cbxLevels.SelectedIndexChanged += (sender, e) => UpdateTable();
            cbxLinks.SelectedIndexChanged += (sender, e) => SelectLink();
            cbxPhasesForSpaces.SelectedIndexChanged += (sender, e) => UpdateAllInfo();
            cbxPhasesLink.SelectedIndexChanged += (sender, e) => UpdateAllInfo();

            this.btnGuide.MouseEnter += new System.EventHandler(HelpForms.btnGuide_MouseEnter);
            this.btnGuide.MouseLeave += new System.EventHandler(HelpForms.btnGuide_MouseLeave);
            this.btnGuide.Click += (sender, e) => HelpForms.OpenInstruction(namePlug);
            this.btnGuide.Image = new Bitmap(Properties.Resources._BS_info_grey_24);
            this.Location = HelpForms.Position();
            TR.TranslateForm(this);// Перевод
            doc = _doc;
            ListInfoLinkSpase = new List<InfoLinkSpase>();
            this.cbxLinks.Items.AddRange(ListLinks.ToArray());

            ListRoomInfoForSpace = new List<RoomInfoForSpace>();

            GARDELIX.Config cf = new GARDELIX.Config();
            var phases = doc.Phases.Cast<Phase>().ToList();
            var phaseNames = phases.Select(x => x.Name).ToList();

            this.cbxPhasesForSpaces.Items.AddRange(phaseNames.ToArray());

            // Restores the phase saved on closing when the current model still has it; otherwise
            // the last phase in doc.Phases is used, and nothing is chosen if there are none.
            string stagetxt = cf.Read("FrmAnalyzeSpacecbxPhasesForSpaces");
            if (phaseNames.Contains(stagetxt))
            {
                this.cbxPhasesForSpaces.Text = stagetxt;
            }
            else
            {
                if (phaseNames.Count != 0)
                    this.cbxPhasesForSpaces.Text = phaseNames[phaseNames.Count - 1];
            }
        }

        private void FrmCreateSpaces_FormClosing(object sender, FormClosingEventArgs e)
        {
            //Сохранение позиции формы//
            GARDELIX.Config cf = new GARDELIX.Config();
            // Saves the form position and the chosen current-model phase; the phase is read back
            // in the constructor.
            cf.Write("X", this.Location.X.ToString());
            cf.Write("Y", this.Location.Y.ToString());
            cf.Write("FrmAnalyzeSpacecbxPhasesForSpaces", this.cbxPhasesForSpaces.Text);
            HelpForms.SetOldSizeForm(this);
        }

        #region Выгрузка в Excel

        //Выгрузка в Excel
        private void btnExportToExcel_Click(object sender, EventArgs e)
        {
            // createDoc reports failure by returning null and may also throw, so both outcomes
            // lead to the same message.
            Microsoft.Office.Interop.Excel.Workbook excelWorkbook = null;
            try
            {
                excelWorkbook = createDoc();
            }
            catch
            {
                MessageBox.Show(TR.GT("Не удалось создать документ Excel!"));
            }
            if (excelWorkbook == null)
            {
                MessageBox.Show(TR.GT("Не удалось создать документ Excel!"));
            }
            else
            {
                // The newly added sheet becomes the active one, and that is the sheet that gets
                // named and filled.
                excelWorkbook.Sheets.Add();
                Microsoft.Office.Interop.Excel.Worksheet excelWorksheet = excelWorkbook.ActiveSheet as Microsoft.Office.Interop.Excel.Worksheet;
                excelWorksheet.Name = TR.GT("Выгрузка анализа пространств");
                if (excelWorkbook != null)
                {
                    // Only the first four grid columns go to Excel, so the level column is not
                    // exported.
                    for (int i = 0; i < 4; i++)
                    {
                        // Converts the grid's pixel width roughly into Excel column width using
                        // integer division, so a 125-pixel column becomes width 12.
                        excelWorksheet.Columns[i + 1].ColumnWidth = dgv1.Columns[i].Width / 10;
                        // The text format "@" keeps numbers and names exactly as written instead
                        // of letting Excel reinterpret them.
                        excelWorksheet.Columns[i + 1].NumberFormat = "@";
                    }

                    // Writing starts at row 1 with no header row, so grid row j lands in sheet row
                    // j + 1.
                    for (int i = 0; i < 4; i++)
                    {
                        for (int j = 0; j < dgv1.RowCount; j++)
                        {
                            string copytext = dgv1.Rows[j].Cells[i].Value.ToString();
                            excelWorksheet.Cells[j + 1, i + 1] = copytext;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Starts a visible Excel instance and adds one workbook; if any step throws, it returns
        /// whatever workbook was created so far, which may be null.
        /// </summary>
        public Microsoft.Office.Interop.Excel.Workbook createDoc()
        {
            Microsoft.Office.Interop.Excel.Application excelApp = null;
            Microsoft.Office.Interop.Excel.Workbook excelWorkbook = null;
            Microsoft.Office.Interop.Excel.Worksheet excelWorksheet = null;
            Microsoft.Office.Interop.Excel.Range excelWorksheetRange = null;

            try
            {
                excelApp = new Microsoft.Office.Interop.Excel.Application();
                excelApp.Visible = true;
                excelWorkbook = excelApp.Workbooks.Add(1);
                excelWorksheet = (Microsoft.Office.Interop.Excel.Worksheet)excelWorkbook.Sheets[1];
            }
            catch (Exception)
            {
                Console.Write(TR.GT("Ошибка создания файла Excel!"));
            }
            return excelWorkbook;
        }

        #endregion Выгрузка в Excel

        /// <summary>
        /// Works in two passes with the same level test: first it adds one empty row per matching
        /// entry, then it fills those rows in order using the counter j. For example, entries on
        /// levels A, B and A with filter A give two rows, filled from entries 0 and 2. The
        /// translated "all levels" item turns the filter off.
        /// </summary>
        private void UpdateTable()
        {
            dgv1.Rows.Clear();
            for (int i = 0; i < ListInfoLinkSpase.Count; i++)
            {
                if (cbxLevels.Text != TR.GT("Все уровни"))
                {
                    if (ListInfoLinkSpase[i].roomLevel == cbxLevels.Text)
                        dgv1.Rows.Add();
                }
                else
                {
                    dgv1.Rows.Add();
                }
            }
            int j = 0;
            for (int i = 0; i < ListInfoLinkSpase.Count; i++)
            {
                if (cbxLevels.Text != TR.GT("Все уровни"))
                {
                    if (ListInfoLinkSpase[i].roomLevel == cbxLevels.Text)
                    {
                        dgv1.Rows[j].Cells[0].Value = ListInfoLinkSpase[i].roomNumber;
                        dgv1.Rows[j].Cells[1].Value = ListInfoLinkSpase[i].roomName;
                        dgv1.Rows[j].Cells[2].Value = ListInfoLinkSpase[i].roomArea.ToString();
                        dgv1.Rows[j].Cells[3].Value = ListInfoLinkSpase[i].roomChange;
                        dgv1.Rows[j].Cells[4].Value = ListInfoLinkSpase[i].roomLevel;
                        j++;
                    }
                }
                else
                {
                    dgv1.Rows[j].Cells[0].Value = ListInfoLinkSpase[i].roomNumber;
                    dgv1.Rows[j].Cells[1].Value = ListInfoLinkSpase[i].roomName;
                    dgv1.Rows[j].Cells[2].Value = ListInfoLinkSpase[i].roomArea.ToString();
                    dgv1.Rows[j].Cells[3].Value = ListInfoLinkSpase[i].roomChange;
                    dgv1.Rows[j].Cells[4].Value = ListInfoLinkSpase[i].roomLevel;
                    j++;
                }
            }
        }

        private void SelectLink()
        {
            // Only loaded links are considered, since an unloaded instance has no link document;
            // if several loaded instances share the selected title, the last one found is used.
            IList<Element> Links = new FilteredElementCollector(doc).OfClass(typeof(RevitLinkInstance)).WhereElementIsNotElementType().ToElements();
            foreach (RevitLinkInstance li in Links)//Цикл поиска выбранной связи
            {
                if (li.GetLinkDocument() != null)//Проверка на выгруженность 
                {
                    if (li.GetLinkDocument().Title == cbxLinks.Text)
                    {
                        ArDoc = li.GetLinkDocument();
                        ArLink = li;
                    }
                }
            }

            // ArLink stays null only when no loaded link has matched in this call or an earlier
            // one.
            if (ArLink == null)
            {
                MessageBox.Show(TR.GT("Не выбрана связь"));
                return;
            }

            ListRoomInfoForSpace = new List<RoomInfoForSpace>();

            var listRooms = new FilteredElementCollector(ArDoc).OfCategory(BuiltInCategory.OST_Rooms).WhereElementIsNotElementType().ToElements()
                .Where(x => x is Room)
                .Select(x => (Room)x)
                .ToList();

            foreach (Room currentRoom in listRooms)
            {
                // ROOM_AREA is in square feet; multiplying by 304.8² gives square millimetres and
                // dividing by 1,000,000 gives square metres, so 100 sq ft becomes about 9.29 m².
                // Rooms with zero area are skipped.
                Double roomArea = currentRoom.get_Parameter(BuiltInParameter.ROOM_AREA).AsDouble() * 304.8 * 304.8 / 1000000;//Площадь помещения
                if (roomArea > 0)
                {
                    string roomLevel = ArDoc.GetElement(currentRoom.LevelId).Name;//Имя уровня помещения
                    Phase linkRoomPhase = ArDoc.GetElement(currentRoom.get_Parameter(BuiltInParameter.ROOM_PHASE).AsElementId()) as Phase;//Стадия помещения
                    string linkRoomPhaseName = currentRoom.get_Parameter(BuiltInParameter.ROOM_PHASE).AsValueString();//Имя стадии помещения
                    ListRoomInfoForSpace.Add(new RoomInfoForSpace(currentRoom, roomLevel, linkRoomPhaseName, linkRoomPhase));
                }
            }

            // Lists each link phase once and sorts the names with NameComparer before they go into
            // the link-phase box.
            List<string> phaseNames = ListRoomInfoForSpace
                .Select(x => x.phaseName)
                .Distinct()
                .ToList();
            phaseNames.Sort(new NameComparer());

            cbxPhasesLink.Items.Clear();
            this.cbxPhasesLink.Items.AddRange(phaseNames.ToArray());

            // Groups the entries by the RoomInfoForSpace values themselves, so which key comes
            // first depends on how that type defines equality; the phase name of that key becomes
            // the default link phase.
            var mostPhase = ListRoomInfoForSpace.GroupBy(i => i).OrderByDescending(grp => grp.Count()).Select(grp => grp.Key).Where(x => x != null).FirstOrDefault();
            if (mostPhase != null && phaseNames.Count != 0)
                cbxPhasesLink.Text = mostPhase.phaseName;
            else
            if (phaseNames.Count != 0)
                cbxPhasesLink.Text = phaseNames[0];
            else
            {
                // When the link has no rooms with area, the phase box is disabled, but
                // UpdateAllInfo still runs and finds nothing to compare.
                MessageBox.Show(TR.GT("В выбранной связи нет помещений!"));
                cbxPhasesLink.Enabled = false;
            }

            UpdateAllInfo();
        }

        private void UpdateAllInfo()
        {
            // Cleared first, so an early return leaves the grid and level list stale while the
            // list itself is empty or only partly filled.
            ListInfoLinkSpase.Clear();
            using (Transaction tr = new Transaction(doc, "MelreRa" + TR.GT(" Анализ пространств")))

            {
                // Each early return inside the using block disposes the transaction without
                // committing it, which rolls it back.
                tr.Start();

                GARDELIX.Config cf = new GARDELIX.Config();
                // Keys written by the settings form: cbx2 gives the parameter read as the room
                // number and cbx3 the one read as the name; cbx4 and cbx5 are only checked for
                // being set here.
                string cb2item = cf.Read("FrmSettingIOStp2cbx2Text");
                string cb3item = cf.Read("FrmSettingIOStp2cbx3Text");
                string cb4item = cf.Read("FrmSettingIOStp2cbx4Text");
                string cb5item = cf.Read("FrmSettingIOStp2cbx5Text");
                string nudTxt = cf.Read("FrmSettingIOStp2nud1", "0");
                // The area tolerance in m² is stored as text, defaults to "0" and must be a whole
                // number, because Convert.ToInt32 throws on text like "1.5".
                double nudItem = Convert.ToInt32(nudTxt);

                // With any parameter name missing, the settings dialog opens on its second tab and
                // the analysis stops until the plugin is started again.
                if (cb2item == "" || cb3item == "" || cb4item == "" || cb5item == "")
                {
                    MessageBox.Show(TR.GT("Настройте все параметры и запустите плагин заново"));
                    f3 = new FrmIOSSetting(doc);
                    f3.tabControl1.SelectTab("tabPage2");
                    f3.ShowDialog();
                    return;
                }

                if (ArDoc == null)
                    return;

                var allSpaces = doc.Phases.Cast<Phase>().ToList();
                // Spaces are looked up in the current-model phase named in cbxPhasesForSpaces.
                var phaseToCreate = allSpaces
                    .Where(x => x.Name == cbxPhasesForSpaces.Text)
                    .Select(x => x)
                    .FirstOrDefault();
                if (phaseToCreate == null)
                {
                    MessageBox.Show(TR.GT("Не найдена стадия для создания пространств!"));
                    return;
                }

                IList<Element> LinkRooms = new FilteredElementCollector(ArDoc).OfCategory(BuiltInCategory.OST_Rooms).WhereElementIsNotElementType().ToElements();
                IList<Element> LinkLevels = new FilteredElementCollector(ArDoc).OfClass(typeof(Level)).WhereElementIsNotElementType().ToElements();

                // Only rooms in the chosen link phase are compared; the link phase is matched by
                // name.
                var ListRoomInfoForSpaced = ListRoomInfoForSpace
                    .Where(x => x.phaseName == cbxPhasesLink.Text)
                    .Select(x => x)
                    .ToList();

                foreach (RoomInfoForSpace currentRoom in ListRoomInfoForSpaced)//Цикл проверки комнат относящихся к выбранной стадии
                {
                    Room Link = currentRoom.room;//комната связи
                    Double roomArea = Link.get_Parameter(BuiltInParameter.ROOM_AREA).AsDouble() * 304.8 * 304.8 / 1000000;//Площадь помещения
                    if (roomArea > 0)
                    {
                        LocationPoint LinkLocation = Link.Location as LocationPoint;//Точка помещения
                        // The link's total transform maps the room's location point from link
                        // coordinates into host coordinates.
                        Transform LinkTransform = ArLink.GetTotalTransform();//Трансформация точки из связи в модель
                        XYZ newPoint = LinkTransform.OfPoint(LinkLocation.Point);//Трансформация точки  в новую точку
                        // Raising the point by one internal unit (one foot) keeps the probe inside
                        // the space's height instead of on its bottom face.
                        Space NewSpace = doc.GetSpaceAtPoint(newPoint + new XYZ(0, 0, 1), phaseToCreate);//Пространство в новой точке
                        string RoomNumber = "";
                        IList<Autodesk.Revit.DB.Parameter> namePar = Link.GetParameters(cb2item);//Получение параметра номера помещения
                        // A room lacking either configured parameter stops the whole analysis with
                        // a message, and the results gathered up to that point are never shown.
                        if (namePar.Count > 0)
                            RoomNumber = Link.GetParameters(cb2item).FirstOrDefault().AsString();//Получение значения параметра типа string для сравнения между собой
                        else
                        {
                            MessageBox.Show(TR.GT("У помещения") + Convert.ToString(Link.Id) + TR.GT("нет параметра ") + cb2item);
                            return;
                        }

                        string RoomName = "";
                        IList<Autodesk.Revit.DB.Parameter> numberPar = Link.GetParameters(cb3item);//Получение параметра имени помещения
                        if (numberPar.Count > 0)
                            RoomName = Link.GetParameters(cb3item).FirstOrDefault().AsString();//Получение значения параметра типа string для сравнения между собой
                        else
                        {
                            MessageBox.Show(TR.GT("У помещения") + Convert.ToString(Link.Id) + TR.GT("нет параметра ") + cb3item);
                            return;
                        }

                        // Rooms with no space at their point produce no row.
                        if (NewSpace != null)
                        {
                            string RoomLevelName = Link.Level.Name;//Имя уровня комнаты связи
                            // Each link level whose name matches the room's level adds its own
                            // comparison, so duplicate level names would give duplicate rows.
                            foreach (Level currentLinkLevel in LinkLevels)//Поиск уровня связи
                            {
                                if (currentLinkLevel.Name == RoomLevelName)
                                {
                                    Schema sc = Schema.Lookup(new Guid(schemaGuid));
                                    if (sc != null)
                                    {
                                        Entity ent = NewSpace.GetEntity(sc);//Получение информации из пространства
                                        // A space the plugin did not create holds no entity, so
                                        // there is nothing to compare.
                                        if (!ent.IsValid()) continue;
                                        Field fn = sc.GetField("RoomName");
                                        Field fb = sc.GetField("RoomNumber");
                                        Field fb2 = sc.GetField("RoomArea");
                                        string RoomNameIos = ent.Get<string>(fn);
                                        string RoomNumberIos = ent.Get<string>(fb);
                                        // The area is read in General units, meaning the raw
                                        // stored number, which is compared directly with the
                                        // current area in m².
                                        Double RoomAreaIos = ent.Get<Double>(fb2, Autodesk.Revit.DB.UnitTypeId.General);
                                        string RoomNameChange = "";
                                        string RoomNumberChange = "";
                                        string RoomAreaChange = "";
                                        // A missing parameter value is treated as an empty string
                                        // so that it compares equal to a stored empty string.
                                        if (RoomName == null)
                                        RoomName = "";
                                        if (RoomNumber == null)
                                        RoomNumber = "";
                                        if (RoomName != RoomNameIos)
                                            RoomNameChange = TR.GT("Имя помещения изменено на ") + RoomName + " ";
                                        if (RoomNumber != RoomNumberIos)
                                            RoomNumberChange = TR.GT("Номер помещения изменен на ") + RoomNumber + " ";
                                        // An area change is reported only when it exceeds the
                                        // tolerance, and the reported difference is rounded with
                                        // Math.Round's default to-even rule. For example, stored
                                        // 20.0, current 23.6 and tolerance 2 give a difference of
                                        // 3.6 > 2, reported as an increase of 4.
                                        if (RoomAreaIos != roomArea)
                                            if (Math.Abs(RoomAreaIos - roomArea) > nudItem)
                                            {
                                                if (RoomAreaIos < roomArea)
                                                    RoomAreaChange = TR.GT("Площадь помещения увеличилась на ") + Convert.ToString(Math.Round(roomArea - RoomAreaIos)) + TR.GT(" кв.м.");
                                                if (RoomAreaIos > roomArea)
                                                    RoomAreaChange = TR.GT("Площадь помещения уменьшилась на ") + Convert.ToString(Math.Round(RoomAreaIos - roomArea)) + TR.GT(" кв.м.");
                                            }
                                        // The three parts are always joined by two line breaks,
                                        // even when some of them are empty.
                                        string change = RoomNameChange + "\n" + RoomNumberChange + "\n" + RoomAreaChange;
                                        // True when any one of the name, number or area changes is
                                        // non-empty. The row shows the stored values, not the
                                        // current ones, with the stored area rounded.
                                        if (!(String.IsNullOrEmpty(RoomNameChange) && String.IsNullOrEmpty(RoomNumberChange)) || !String.IsNullOrEmpty(RoomAreaChange))
                                        {
                                            ListInfoLinkSpase.Add(new InfoLinkSpase(RoomNameIos, RoomNumberIos, Math.Round(RoomAreaIos), change, currentLinkLevel.Name));
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                tr.Commit();//Конец транзакции
            }

            var listLevels = ListInfoLinkSpase
                .Select(x => x.roomLevel)
                .Distinct()
                .ToList();
            // The later default List.Sort reorders the names again, so the combo shows them in
            // default string order.
            listLevels.Sort(new NameComparer());

            cbxLevels.Items.Clear();//Очистка комбобокса уровней
            cbxLevels.Items.Add(TR.GT("Все уровни"));
            listLevels.Sort();
            foreach (string currentLevelName in listLevels)
            {
                cbxLevels.Items.Add(currentLevelName);//Добавление уровней в комбобокс
            }
            // Resets the filter to all levels after each recompute, so the full result list is
            // shown first.
            cbxLevels.Text = TR.GT("Все уровни");//Текущий уровень по умолчанию
            UpdateTable();
        }

        private void FrmAnalyzeSpace_Resize(object sender, System.EventArgs e)
        {
            // Adds the form's growth beyond the base size, as scaled by S, to the grid's base
            // size, so the grid keeps its margins when the form is resized.
            int addw = Width - S(880);
            int addh = Height - S(655);
            dgv1.Size = new System.Drawing.Size(S(840) + addw, S(485) + addh);
        }

        private void ShownFrmAnalyzeSpace(object sender, EventArgs e)
        {
            // Restores the size saved by SetOldSizeForm on closing; this runs on Shown, after the
            // designer layout has been applied.
            HelpForms.GetOldSizeForm(this);
        }
    }
}
