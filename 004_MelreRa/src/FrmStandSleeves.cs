/*
 * Builds a Revit dialog for choosing linked models that contain structural elements, the
 * structural element types to use, and the MEP curves (pipes, ducts and the like) grouped by
 * category, type and size. It then passes itself to a Revit external-event handler. The
 * constructor first wires events, then collects links and builds both trees, restores the saved
 * radio button and level choices, and only then raises the Start request. SetLinks has to run
 * before SetTreeConstruct, because the latter reads ListAllDocs and Links. Each tree rebuild
 * clears its nodes and re-applies the checked state saved in the config. That saved state is
 * written on close and in UpdateAll. Leaf or type nodes keep their element lists in Tag for other
 * code to read.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Plumbing;
using Autodesk.Revit.UI;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace MelreRa
{
    public partial class FrmStandSleeves : BimForm
    {
        public Document doc;                                                    //Уже открытая (активная) Модель
        public UIDocument uidoc;                                                //Уже открытая (активная) Модель
        /// <summary>
        /// Filled by SetLinks with linked documents only, one per Title, and only those containing
        /// at least one element of a structural category.
        /// </summary>
        public List<Document> ListAllDocs;                                      //Основная модель и все связанные модели
        /// <summary>
        /// Rebuilt in SetTreeConstruct from the checked link items; the active document is appended
        /// when the current-model item is checked.
        /// </summary>
        public List<Document> ListWorkDocs;                                     //Модели, в которых будет работать плагин
        /// <summary>
        /// Only link instances whose linked document is loaded; several instances of the same file
        /// each appear here separately.
        /// </summary>
        public List<RevitLinkInstance> Links;                                   //Список связанных моделей
        /// <summary>
        /// Receives this form through InputData before the Start request is raised.
        /// </summary>
        public RequestHandlerStandSleeves handler;                                //Класс для обработки внешеренего события
        public ExternalEvent exEvent;                                           //Внешнее событие
        public UIApplication uiapp;

        // список с типоразмерами семейства гильз
        public List<FamilySymbol> ListFamGilzi;
        public List<FamilySymbol> ListFamProhodki;

        /// <summary>
        /// Key passed to the help helpers to pick the video link and the instruction for this
        /// dialog.
        /// </summary>
        private string namePlug = "Гильзы и проходки";

        /// <summary>
        /// Конструктор формы для API Revit
        /// </summary>
        public FrmStandSleeves(Document _doc, UIDocument _uidoc, RequestHandlerStandSleeves _handler, ExternalEvent _exEvent, UIApplication _uiapp)
        {
            // Set before InitializeComponent and equal to the ClientSize written in the designer.
            _designerSize = new System.Drawing.Size(1163, 613);
            InitializeComponent();

            //Горячие клавиши используются так:
            this.KeyDown += (sender, e) => HelpForms.Form1_KeyDown(e, this);

            this.btnYouTube.Click += (sender, e) => HelpForms.btnYouTube_Click(HelpYouTubeVideos.GetLink(namePlug, 1));
            this.btnYouTube.MouseEnter += (sender, e) => HelpForms.btnYouTube_MouseEnter(namePlug, btnYouTube);
            this.btnYouTube.MouseLeave += HelpForms.btnYouTube_MouseLeave;
            // Replaces the designer image with a grey version at startup.
            this.btnYouTube.Image = new Bitmap(Properties.Resources.YouTube_Серый);

            this.btnGuide.MouseEnter += HelpForms.btnGuide_MouseEnter;
            this.btnGuide.MouseLeave += HelpForms.btnGuide_MouseLeave;
            this.btnGuide.Click += (sender, e) => HelpForms.OpenInstruction(namePlug);
            this.btnGuide.Image = new Bitmap(Properties.Resources._BS_info_grey_24);

            // Takes effect because the designer sets StartPosition to Manual.
            this.Location = HelpForms.Position();

            //перевод формы
            TR.TranslateForm(this);
            //выделить и развыделить все модели
            this.cbx1.CheckedChanged += (sender, e) => HelpForms.cbx1_CheckedChanged(cbx1, chlbxLinks);
            // Runs after the check-all handler, since handlers fire in subscription order, so the
            // construction tree is rebuilt from the new checked set.
            this.cbx1.CheckedChanged += (sender, e) => SetTreeConstruct();

            this.treeConstructions.AfterCheck += (sender, e) => HelpForms.treeView1_AfterCheck(sender, e);
            this.chbxSelectAllInTreeConstr.CheckedChanged += (sender, e) => HelpForms.checkBoxSelectAll_CheckedChanged(chbxSelectAllInTreeConstr, treeConstructions);
            this.chbxSelectAllInTreeCommun.CheckedChanged += (sender, e) => HelpForms.checkBoxSelectAll_CheckedChanged(chbxSelectAllInTreeCommun, treeCommuns);
            this.treeCommuns.AfterCheck += (sender, e) => HelpForms.treeView1_AfterCheck(sender, e);

            // Each radio button rebuilds the communications tree. Switching from one button to
            // another raises CheckedChanged on both, so SetTreeCommun runs for each of them.
            this.rbtCommunAllModel.CheckedChanged += (sender, e) => EnableControls();
            this.rbtCommunAllModel.CheckedChanged += (sender, e) => SetTreeCommun();
            this.rbtCommunByLevel.CheckedChanged += (sender, e) => EnableControls();
            this.rbtCommunByLevel.CheckedChanged += (sender, e) => SetTreeCommun();
            this.rbtComminSelected.CheckedChanged += (sender, e) => EnableControls();
            this.rbtComminSelected.CheckedChanged += (sender, e) => SetTreeCommun();
            // The level only affects the tree while rbtCommunByLevel is checked.
            this.cbxLevels.SelectedIndexChanged += (sender, e) => SetTreeCommun();
            this.btnUpdate.Click += (sender, e) => UpdateAll();

            // Ссылка на revit и плагин
            this.doc = _doc;
            // These must be assigned before SetLinks and SetTreeCommun below, which query doc.
            this.handler = _handler;
            this.exEvent = _exEvent;
            this.uidoc = _uidoc;
            this.uiapp = _uiapp;

            //получить все загрузить все связанные файлы
            SetLinks();
            // No radio button is checked yet at this point, so this first build has no level
            // filter; checking a button further down rebuilds it.
            SetTreeCommun();

            //Обновление формы каждую минуту
            Timer timer = new Timer();
            // 1000 × 60 = 60000 ms.
            timer.Interval = 1000 * 60; //60 секунд ждём
            timer.Tick += (sender, e) => HelpForms.timer_MessageAlive(doc, this);
            timer.Start();
            // The timer stops when the form closes, restarts whenever the form becomes visible
            // again, and is disposed together with the form.
            FormClosed += (sender, e) => timer.Stop();
            VisibleChanged += (sender, e) => { if (Visible) timer.Start(); };
            Disposed += (sender, e) => timer.Dispose();

            //чтение из конфигурационного файла
            GARDELIX.Config config = new GARDELIX.Config();


            //проверка нового элемента
            this.chlbxLinks.SelectedIndexChanged += (sender, e) => SetTreeConstruct();
            // Needs Links and ListAllDocs from SetLinks above; the link list's checked items
            // decide which documents are scanned.
            SetTreeConstruct();

            //Сохраняем формат обнаружения коммуникаций
            var formatCommun = config.Read("FrmStandSleevesFormatCommun", "1");
            // Codes 1, 2 and 3 match those written on close. Any other stored value leaves all
            // three unchecked, and setting Checked fires the rebuild handlers wired above.
            if (formatCommun == "1") rbtCommunAllModel.Checked = true;
            if (formatCommun == "2") rbtCommunByLevel.Checked = true;
            if (formatCommun == "3") rbtComminSelected.Checked = true;

            // Levels come from the active document only, and their names are sorted with the
            // default string comparison.
            var Levels = new FilteredElementCollector(doc).OfClass(typeof(Level)).WhereElementIsNotElementType().ToElements().ToList();
            var ListLevelsStr = Levels.Select(x => x.Name).ToList();
            ListLevelsStr.Sort();
            cbxLevels.Items.AddRange(ListLevelsStr.ToArray());
            var s = config.Read("FrmStandSleevescbxLevels");
            // With a drop-down list style, setting Text selects the matching item, which raises
            // SelectedIndexChanged and rebuilds the tree. If the saved level no longer exists, the
            // first one is used, and with no levels the combo stays empty.
            if (ListLevelsStr.Contains(s)) cbxLevels.Text = s;
            else
            {
                if (ListLevelsStr.Count > 0) cbxLevels.Text = ListLevelsStr[0];
            }


            // Called explicitly so the enabled states are right even when no radio button was
            // restored and no handler fired.
            EnableControls();


            // Начинаем делать все
            handler.InputData(this);
            // The handler already holds this form; Raise only queues the request, and Revit runs
            // it later in its API context.
            handler.Request.Make(RequestIdSleeves.Start);
            exEvent.Raise();
        }

        /// <summary>
        /// закрытие формы плагина
        /// </summary>
        private void FrmStandElemMarks_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Writes the same config keys that the Set* methods read back, so the next opening
            // restores the checks, the level and the mode.
            HelpForms.SetOldSizeForm(this);
            GARDELIX.Config config = new GARDELIX.Config();
            config.Write("X", this.Location.X.ToString());
            config.Write("Y", this.Location.Y.ToString());

            // сохраняем состояние TreeView // чек коммуникацый
            string treeState = HelperSleevesForm.SaveTreeViewState(treeCommuns);
            config.Write("FrmStandSleevestreeCommuns", treeState);

            // сохраняем состояние CheckListBox // выбор связанного файла
            string linksState = HelperSleevesForm.SaveCheckedListBoxState(chlbxLinks);
            config.Write("FrmStandSleeveschlbxLinks", linksState);

            // сохраняем состояние // строительные конструкции
            string constructionState = HelperSleevesForm.SaveTreeViewState(treeConstructions);
            config.Write("FrmStandSleevestreeConstructions", constructionState);

            //Сохраняем формат обнаружения коммуникаций
            if (rbtCommunAllModel.Checked) config.Write("FrmStandSleevesFormatCommun", "1");
            if (rbtCommunByLevel.Checked) config.Write("FrmStandSleevesFormatCommun", "2");
            if (rbtComminSelected.Checked) config.Write("FrmStandSleevesFormatCommun", "3");
            config.Write("FrmStandSleevescbxLevels", cbxLevels.Text);
        }


        /// <summary>
        /// Метод поиска связанных моделей
        /// </summary>
        private void SetLinks()
        {
            // The first item is the translated current-model label; SetTreeConstruct recognises
            // the active document by this same translated string.
            chlbxLinks.Items.Clear();
            chlbxLinks.Items.Add(TR.GT("Текущая модель"));

            //Получаем список всех связей с документом
            Links = new FilteredElementCollector(doc)
            .OfClass(typeof(RevitLinkInstance))
            .WhereElementIsNotElementType()
            .ToElements()
            .Cast<RevitLinkInstance>()
            .ToList()
            .Where(x => x.GetLinkDocument() != null)
            .ToList();
            //Записываем названия (Имя-Расположение файла) в CheckedListBox 
            ListAllDocs = new List<Document>();
            foreach (var link in Links)
            {
                var mdoc = link.GetLinkDocument(); //получаем документ с модели
                // A link that appears through two instances is listed once, because documents are
                // compared by Title.
                bool b = new FilteredElementCollector(mdoc).WhereElementIsNotElementType().WherePasses(new ElementMulticategoryFilter(StandSleevesStat.structuralCategories)).Any();
                if (b && !ListAllDocs.Any(d => d.Title == mdoc.Title)) ListAllDocs.Add(mdoc);
            }
            if (ListAllDocs.Count > 0)
            {
                // Items are the sorted titles, while ListAllDocs keeps collection order;
                // SetTreeConstruct maps items back to documents by Title.
                var str = ListAllDocs.Select(x => x.Title).ToList();
                str.Sort();
                chlbxLinks.Items.AddRange(str.ToArray());
            }

            // проверка выбора связей
            var config = new GARDELIX.Config();
            var linksState = config.Read("FrmStandSleeveschlbxLinks", "");
            // Runs after all items are added so the saved checks can find their entries.
            HelperSleevesForm.LoadCheckedListBoxState(chlbxLinks, linksState);
        }


        /// <summary>
        /// Метод получающий семейства и типоразмеры 
        /// </summary>
        private void SetTreeConstruct()
        {
            treeConstructions.Nodes.Clear();

            SleevesParamInfo sleevesParamInfo = new SleevesParamInfo(true);

            //Список выделенных связей
            var ListSelectedDos = chlbxLinks.CheckedItems.Cast<string>().ToList();
            // Matching is by Title against the checked item texts.
            ListWorkDocs = ListAllDocs.Where(x => ListSelectedDos.Contains(x.Title)).ToList();
            if (ListSelectedDos.Contains(TR.GT("Текущая модель"))) ListWorkDocs.Add(doc);

            foreach (var bc in StandSleevesStat.structuralCategories)
            {
                // The category name is looked up in the active document and used for every scanned
                // document.
                var categoryName = Category.GetCategory(doc, bc).Name; //имя категории по всем моделям одинаково
                List<string> names = new List<string>();
                List<LinkedElementData> links = new List<LinkedElementData>(); //выделенные и просмотренные элементы

                foreach (Document lincDoc in ListWorkDocs)
                {
                    // Runs once per structural category and per working document.
                    var els = new FilteredElementCollector(lincDoc).OfCategory(bc).WhereElementIsNotElementType().ToList();
                    //отсеить элементы без типоразмера
                    els = els.Where(x => x.GetTypeId() != null && lincDoc.GetElement(x.GetTypeId()) != null).ToList();

                    //только активные стены
                    if (bc == BuiltInCategory.OST_Walls && sleevesParamInfo.withWallCurt == false)
                    {
                        // When curtain walls are excluded, only Wall instances whose type is not
                        // of the Curtain kind are kept, so other elements in the wall category are
                        // dropped too.
                        els = els.Where(x => x is Wall && ((Wall)x).WallType.Kind != WallKind.Curtain).ToList();
                    }

                    // Загружаем найденные модели и перевертываем в текущую модель
                    List<RevitLinkInstance> ListLincDocs = Links.Where(x => x.GetLinkDocument().Title == lincDoc.Title).ToList();
                    foreach (var link in ListLincDocs)
                    {
                        Transform transform = link.GetTransform();
                        links.AddRange(els.Select(x => new LinkedElementData(x, transform, lincDoc, link)).ToArray());
                    }
                    // Elements of the active document get no transform and no link instance.
                    if (lincDoc.Title == doc.Title) links.AddRange(els.Select(x => new LinkedElementData(x, null, lincDoc, null)).ToArray());

                }

                // Коррекция пустых параметхров высоты и ширины
                links = links.Where(x => x.widthConstr != 0).ToList();
                // Type names are taken from each element's own document, then made distinct and
                // sorted; a category with no remaining elements gets no node.
                names = links.Select(x => x.docEl.GetElement(x.Element.GetTypeId()).Name).Distinct().ToList();
                names.Sort();

                if (names.Count > 0)
                {
                    TreeNode newBC = new TreeNode(categoryName);
                    foreach (string nameType in names)
                    {
                        TreeNode typeParam = new TreeNode(nameType);
                        // For example, two working documents that both have a wall type named A
                        // produce a single node A whose Tag lists the walls from both.
                        List<LinkedElementData> typeFilterEls = links.Where(x => x.docEl.GetElement(x.Element.GetTypeId()).Name == nameType).ToList();
                        typeParam.Tag = typeFilterEls;
                        newBC.Nodes.Add(typeParam);
                    }
                    treeConstructions.Nodes.Add(newBC);
                }

            }

            // Re-applies the saved checks to the freshly built nodes; node texts that no longer
            // exist cannot be restored.
            GARDELIX.Config config = new GARDELIX.Config();
            var constructionState = config.Read("FrmStandSleevestreeConstructions", "");
            HelperSleevesForm.LoadTreeViewState(treeConstructions, constructionState);
        }

        /// <summary>
        /// Добавление семейства в TreeView
        /// </summary>
        public void SetTreeCommun()
        {
            // Builds one node per communication category that has any matching curves, in the
            // order of the category list.
            treeCommuns.Nodes.Clear();
            foreach (BuiltInCategory bic in StandSleevesStat.communCategories)
            {
                AddElemsToTreeCommun(bic);
            }

            //Состояние дератива
            GARDELIX.Config config = new GARDELIX.Config();
            var treeState = config.Read("FrmStandSleevestreeCommuns", "");
            HelperSleevesForm.LoadTreeViewState(treeCommuns, treeState);
        }



        // 1 - все коммуны слоями
        // 2 - все коммуны по 1 уровню
        // 3 - по выделенным коммунам
        private void AddElemsToTreeCommun(BuiltInCategory bic)
        {
            // Only MEPCurve instances of the active document are collected; linked models are not
            // searched for communications.
            List<MEPCurve> pipes = new FilteredElementCollector(doc).OfCategory(bic).WhereElementIsNotElementType().ToElements().Where(x => x is MEPCurve).Cast<MEPCurve>().ToList();

            //если по уровню
            if (rbtCommunByLevel.Checked) pipes = pipes.Where(x => x.get_Parameter(BuiltInParameter.RBS_START_LEVEL_PARAM) != null && x.get_Parameter(BuiltInParameter.RBS_START_LEVEL_PARAM).AsValueString() == cbxLevels.Text).ToList();

            if (pipes.Count > 0)
            {
                string name = Category.GetCategory(doc, bic).Name;
                TreeNode newBC = new TreeNode(name); // категория коммуникации

                // Creates a three-level tree of category, type and size, where only the size nodes
                // carry element lists in Tag.
                List<string> types = pipes.Select(x => x.Document.GetElement(x.GetTypeId()).Name).ToList().Distinct().ToList();
                types.Sort();
                foreach (string type in types) // подсемейство коммуникации
                {
                    TreeNode newType = new TreeNode(type);
                    newBC.Nodes.Add(newType);

                    List<MEPCurve> pipesType = pipes.Where(x => x.Document.GetElement(x.GetTypeId()).Name == type).ToList();

                    // Sizes are the calculated-size strings, ordered with NameComparer rather than
                    // plain string order.
                    List<string> sizes = pipesType.Select(x => x.get_Parameter(BuiltInParameter.RBS_CALCULATED_SIZE).AsString()).ToList().Distinct().ToList();
                    sizes.Sort(new NameComparer());

                    foreach (string size in sizes) //тип коммуникации
                    {
                        TreeNode newSize = new TreeNode(size);
                        List<MEPCurve> pipesSize = pipesType.Where(x => x.get_Parameter(BuiltInParameter.RBS_CALCULATED_SIZE).AsString() == size).ToList();
                        newSize.Tag = pipesSize;
                        newType.Nodes.Add(newSize);
                    }

                }
                treeCommuns.Nodes.Add(newBC);
            }
        }



        /// <summary>
        /// Увеличение размеров формы при увеличении размеров элементов на форме
        /// </summary>
        private void FrmStandSleeves_SizeChanged(object sender, EventArgs e)
        {
            // Offsets are taken from the minimum form size and split evenly between the two trees.
            // If S returns its argument unchanged, a 1379×752 form gives x=200 and y=100. Both
            // trees then grow by 100 in width and 100 in height, the communications tree and its
            // label move right by 100, and the checkboxes move down by 100.
            int x = this.Width - S(1179);
            int y = this.Height - S(652);
            label3.Location = new System.Drawing.Point(S(779) + x / 2, S(16));
            treeConstructions.Size = new Size(S(320) + x / 2, S(392) + y);
            treeCommuns.Size = new Size(S(320) + x / 2, S(392) + y);
            treeCommuns.Location = new System.Drawing.Point(S(779) + x / 2, S(45));
            chbxSelectAllInTreeConstr.Location = new System.Drawing.Point(S(398), S(504) + y);
            chbxSelectAllInTreeCommun.Location = new System.Drawing.Point(S(779) + x / 2, S(505) + y);
        }

        /// <summary>
        /// Состояние контролов 
        /// </summary>
        public void EnableControls()
        {
            // The tree is disabled in the selected-elements mode, and the level list is enabled
            // only in by-level mode.
            if (rbtCommunByLevel.Checked || rbtCommunAllModel.Checked) treeCommuns.Enabled = true;
            else treeCommuns.Enabled = false;

            if (rbtCommunByLevel.Checked) cbxLevels.Enabled = true;
            else cbxLevels.Enabled = false;
        }


        #region КНОПКИ

        /// <summary>
        /// Настройки 
        /// </summary>
        private void btnSetting_Click(object sender, EventArgs e)
        {
            // Receives this form so the settings dialog can work with its data.
            FrmSettingForSleeves frm = new FrmSettingForSleeves(doc, this); // Передаю себя внутрь и описываю структуру там
            frm.ShowDialog();
        }


        /// <summary>
        /// Проверка положения
        /// </summary>
        private void btnCheck1_Click(object sender, EventArgs e)
        {
            // A null result means no check was chosen in the settings and a message has already
            // been shown.
            var ls = HelperChecksSleeves.GetSleevesBadPosition(this);
            // null - в настройках не выбрано ни одной проверки (сообщение уже показано)
            if (ls == null) return;

            if (ls.Count > 0)
            {
                // The manager is created only for its constructor's work; the reference is not
                // kept.
                SelectElementsManager manager = new SelectElementsManager(uiapp, handler, exEvent, ls);
            }
            else MessageBox.Show(TR.GT("Проверка была проведена и не было найдено элементов без коммуникаций и вне строительных конструкций!"));
        }


        /// <summary>
        /// Saves the current checks before rebuilding, because every Set* method reloads its
        /// checked state from the config. SetLinks must come before SetTreeConstruct.
        /// </summary>
        public void UpdateAll()
        {
            GARDELIX.Config config = new GARDELIX.Config();
            string treeState = HelperSleevesForm.SaveTreeViewState(treeCommuns);
            config.Write("FrmStandSleevestreeCommuns", treeState);
            string linksState = HelperSleevesForm.SaveCheckedListBoxState(chlbxLinks);
            config.Write("FrmStandSleeveschlbxLinks", linksState);
            string constructionState = HelperSleevesForm.SaveTreeViewState(treeConstructions);
            config.Write("FrmStandSleevestreeConstructions", constructionState);

            SetLinks();
            SetTreeConstruct();
            SetTreeCommun();
        }



        /// <summary>
        /// Проверка размещения
        /// </summary>
        private void btnCheck2_Click(object sender, EventArgs e)
        {
            // A non-empty list of potential points is handed to SelectPointsManager; an empty one
            // only shows a message.
            var ls = HelperChecksSleeves.GetPotentialPoints(this);

            if (ls.Count > 0)
            {
                SelectPointsManager manager = new SelectPointsManager(uiapp, handler, exEvent, ls);
            }
            else MessageBox.Show(TR.GT("Проверка была проведена и не было найдено потенциальных мест для расстановки гильз/проходок!"));
        }
        #endregion

        private void FrmStandSleeves_Shown(object sender, EventArgs e)
        {
            // Restores the saved size once the form is shown, then rescales the label's size limit
            // with S.
            HelpForms.GetOldSizeForm(this);
            label2.MaximumSize = new System.Drawing.Size(S(200), S(50));
        }
    }
}
