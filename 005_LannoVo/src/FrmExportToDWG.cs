/*
 * Builds a dialog for exporting sheets to DWG. Sheet sets of the open model go into the checked
 * list chlb1, and sheet sets of loaded linked models go into the tree tvw1 under one node per
 * linked document. The output folder, export parameter text, one-file choice and checked sets are
 * restored from GARDELIX.Config in the constructor and written back in PrintPDFFrm_FormClosing.
 * Named selections are kept in the project as one delimited string in the "StoryPDFSets" field of
 * a "StoryPDF" extensible-storage entity on the element from HelpEntity.GetBTP. The schema is
 * created on demand, and every save or delete ends by reloading comboBox1 through
 * UpdateListSchedSets.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExtensibleStorage;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace LannoVo
{
    public partial class FrmExportToDWG : BimForm
    {
        #region Действия при инициализации плагина

        /// <summary>
        /// Passed to the help, video and instruction handlers as the key for this form.
        /// </summary>
        private string namePlug = "Экспорт в DWG";
        private Document _doc;
        /// <summary>
        /// Viewsheetsets fills chlb1 and Printers fills cbx2; ParamListTitles is not read in the
        /// constructor body; doc must be the open document, because the linked-model scan and the
        /// stored sets both read it.
        /// </summary>
        public FrmExportToDWG(IList<string> Viewsheetsets, List<string> Printers, List<string> ParamListTitles, Document doc)
        {
            _designerSize = new System.Drawing.Size(443, 548);
            InitializeComponent();
            // KeyPreview is set in the designer, so this handler also receives keys pressed while
            // a child control has focus.
            this.KeyDown += (sender, e) => global::DorriTia_Библиотека.HelpForms.Form1_KeyDown(e, this);                                              // Обработчик действий при нажатии клавиш в форме
            btnYouTube.Click += (sender, e) => global::DorriTia_Библиотека.HelpForms.btnYouTube_Click(global::LannoVo.HelpYouTubeVideos.GetLink(namePlug, 1));      // Обработчик действий при нажатии кнопки YouTube
            btnYouTube.MouseEnter += (sender, e) => global::DorriTia_Библиотека.HelpForms.btnYouTube_MouseEnter(namePlug, this.btnYouTube);           // Обработчик при наведении на кнопку YouTube
            btnYouTube.MouseLeave += new System.EventHandler(global::DorriTia_Библиотека.HelpForms.btnYouTube_MouseLeave);                            // Обработчик после ухода мыши с кнопки YouTube
            btnYouTube.Image = new System.Drawing.Bitmap(Properties.Resources.YouTube_Серый);                                                               // Изменили цвет кнопки YouTube на серый
            btnSelect.Click += (sender, e) => global::DorriTia_Библиотека.HelpForms.btnSelectFolder(textBox1);
            tvw1.AfterCheck += (sender, e) => global::DorriTia_Библиотека.HelpForms.treeView1_AfterCheck(sender, e);
            // StartPosition is Manual in the designer, so this Location is what places the form on
            // screen.
            this.Location = global::DorriTia_Библиотека.HelpForms.Position();                                                                        // Положение формы на экране
            btnGuide.MouseEnter += new System.EventHandler(global::DorriTia_Библиотека.HelpForms.btnGuide_MouseEnter);
            btnGuide.MouseLeave += new System.EventHandler(global::DorriTia_Библиотека.HelpForms.btnGuide_MouseLeave);
            btnGuide.Image = new System.Drawing.Bitmap(Properties.Resources.BS_info_grey_24);
            btnGuide.Click += (sender, e) => HelpForms.OpenInstruction(namePlug);

            global::LannoVo.TR.TranslateForm(this);

            // Must be set before UpdateListSchedSets at the end of the constructor, which reads
            // _doc.
            _doc = doc;
            GARDELIX.Config config = new GARDELIX.Config("");
            chlb1.Items.AddRange(Viewsheetsets.ToArray());            // Добавление имен наборов листов открытой модели из списка наборов
            cbx2.Items.AddRange(Printers.ToArray());                          // Добавление имен принтеров из списка принтеров
            // These keys match the ones written in PrintPDFFrm_FormClosing, so the form reopens
            // with the last parameter text and folder.
            cbx2.Text = config.Read("FrmExportToDWGcbx2", "");
            textBox1.Text = config.Read("FrmExportToDWGtextbox1", "");
            // The flag is stored as the text "Да" or "Нет"; only an exact "Да" checks the box, so
            // a missing or other value leaves it unchecked.
            if (config.Read("FrmExportToDWGchbxToOneFile", "Нет") == "Да") chbxToOneFile.Checked = true;
            else chbxToOneFile.Checked = false;
            for (int i = 0; i < chlb1.Items.Count; i++)                                                          // Цикл, проверяющий какие наборы листов выбирались ранее, для инициализации такога же выбора в текущей модели
            {
                var item = chlb1.Items[i];
                // Each sheet set has its own key, "FrmExportToDWG" plus the set name, holding the
                // name when it was checked and "Нет" otherwise. For example, set "Все листы" is
                // checked when key "FrmExportToDWGВсе листы" reads "Все листы"; a set with no
                // stored key compares against the default "Нет" and stays unchecked.
                if (item.ToString() == config.Read("FrmExportToDWG" + item.ToString(), "Нет")) chlb1.SetItemChecked(i, true);
            }

            // Link instances whose document is not loaded return null and are dropped; Distinct
            // removes repeated documents returned by several instances before nodes are built.
            var listLinkedDoc = new FilteredElementCollector(doc).OfClass(typeof(RevitLinkInstance)).WhereElementIsNotElementType().ToElements()
                    .Where(x => (x as RevitLinkInstance).GetLinkDocument() != null)
                    .Select(x => (x as RevitLinkInstance).GetLinkDocument()).Distinct().ToList();
            foreach (var item in listLinkedDoc)
            {
                // The document Title becomes the node text, which save writes as the model part of
                // each entry and selection later matches against.
                var subNode = new TreeNode(item.Title);
                IList<Element> linkedviewsheetsets = new FilteredElementCollector(item).OfClass(typeof(ViewSheetSet)).WhereElementIsNotElementType().ToElements();
                foreach (var item1 in linkedviewsheetsets) subNode.Nodes.Add(item1.Name);
                tvw1.Nodes.Add(subNode);
                // Only set inside the loop, so with no loaded links the tree shows no check boxes.
                tvw1.CheckBoxes = true;
            }
            tvw1.Sort();

            // Fills comboBox1 with the names of the sets stored in the project.
            UpdateListSchedSets();
        }

        /// <summary>
        /// Writes the form position as "X" and "Y" along with the same keys the constructor reads,
        /// so each value survives to the next opening.
        /// </summary>
        private void PrintPDFFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            GARDELIX.Config config = new GARDELIX.Config("");
            config.Write("X", Location.X.ToString());
            config.Write("Y", Location.Y.ToString());
            config.Write("FrmExportToDWGcbx2", cbx2.Text);
            config.Write("FrmExportToDWGtextbox1", textBox1.Text);
            if (chbxToOneFile.Checked) config.Write("FrmExportToDWGchbxToOneFile", "Да");
            else config.Write("FrmExportToDWGchbxToOneFile", "Нет");
            var selectedSets = chlb1.CheckedItems;
            for (int i = 0; i < chlb1.Items.Count; i++)                                                          // Цикл записи какие наборы листов выбирались при закрытии
            {
                var item = chlb1.Items[i];
                // Writing "Нет" for unchecked sets overwrites an earlier checked state, so a set
                // unchecked now is not restored next time.
                if (selectedSets.Contains(item)) config.Write("FrmExportToDWG" + item.ToString(), item.ToString());
                else config.Write("FrmExportToDWG" + item.ToString(), "Нет");
            }
        }
        #endregion

        #region Обновление списка наборов спецификаций

        /// <summary>
        /// Reloads comboBox1 from the stored string. Entries are separated by '/', and each starts
        /// with its name before ';'. For example, "A;x/B;y/" splits into "A;x", "B;y" and a
        /// trailing "", giving names A and B, while the empty piece is skipped.
        /// </summary>
        private void UpdateListSchedSets()
        {
            var BTP = HelpEntity.GetBTP(_doc);                                                                          // Получение BasePointBTP
            if (BTP != null)
            {
                comboBox1.Items.Clear();
                var schem = HelpEntity.GetScheme(BTP, "StoryPDF");                                                      // Получения пользовательского спискаиз базы проекта 
                if (schem == null)
                {
                    // Creating the schema attaches an entity to the element, which changes the
                    // document, so it runs inside its own transaction.
                    using (Transaction transaction = new Transaction(_doc))
                    {
                        transaction.Start("LannoVo" + global::LannoVo.TR.GT(" Запись"));
                        schem = CreateEntityBTPforPDF(BTP);
                        transaction.Commit();
                    }
                }
                Entity schemeEntity = BTP.GetEntity(schem);
                Field numbField = schem.GetField("StoryPDFSets");
                string liSchStr = schemeEntity.Get<string>(numbField);
                string[] arrStr = liSchStr.Split('/');
                foreach (string str in arrStr)
                {
                    string name = str.Split(';')[0];
                    // Empty pieces come from the trailing '/' and from the separators DeleteSet
                    // leaves behind.
                    if (!string.IsNullOrEmpty(name)) comboBox1.Items.Add(name);          // Постановка в ComboBox названия набора спецификаций
                    else continue;
                }
            }
        }
        #endregion

        #region Удаление набора спецификаций
        /// <summary>
        /// Removes the set named in comboBox1.Text from the stored string; message 1 shows a
        /// confirmation and 0 runs silently, as btnSaveSet_Click uses it.
        /// </summary>
        private void DeleteSet(int message)
        {
            using (Transaction transaction = new Transaction(_doc))
            {
                transaction.Start("LannoVo" + global::LannoVo.TR.GT(" Удаление набора спецификаций"));
                string nameSet = comboBox1.Text;
                Element BTP = HelpEntity.GetBTP(_doc);                                                                      // Получение BasePointBTP
                if (BTP != null)
                {
                    var schem = HelpEntity.GetScheme(BTP, "StoryPDF");                                                      // Получения пользовательского спискаиз базы проекта 
                    // Runs inside the transaction opened above, so creating the schema here needs
                    // no extra transaction.
                    if (schem == null) schem=CreateEntityBTPforPDF(BTP);
                    Entity schemeEntity = BTP.GetEntity(schem);
                    Field numbField = schem.GetField("StoryPDFSets");
                    string liSchStr = schemeEntity.Get<string>(numbField);
                    string subStr = liSchStr;
                    string[] arrStr = liSchStr.Split('/');
                    foreach (string str in arrStr)
                    {
                        string name = str.Split(';')[0];
                        if (!string.IsNullOrEmpty(name))
                        {
                            // Only the segment "name;items" is removed and its '/' stays, so
                            // "A;x/B;y/" minus A becomes "/B;y/"; the empty piece is skipped when
                            // the string is read.
                            if (name == comboBox1.Text) subStr = liSchStr.Replace(str, "");
                        }
                        else continue;
                    }
                    schemeEntity.Set<string>(numbField, subStr);
                    BTP.SetEntity(schemeEntity);                                                                        // Запись в базу проекта
                    if (message==1) MessageBox.Show(global::LannoVo.TR.GT("Набор ") + comboBox1.Text + global::LannoVo.TR.GT(" удален из базы проекта"));  // Сообщение при удалении набора
                    // Clears the name after the message so the combo no longer shows the removed
                    // set.
                    comboBox1.Text = "";
                }
                transaction.Commit();

                // Called after Commit, so a transaction started inside it does not overlap this
                // one.
                UpdateListSchedSets();
            }
        }

        private void btnDeleteSet_Click(object sender, System.EventArgs e)
        {
            DeleteSet(1);
        }
        #endregion

        #region Сохранение набора спецификаций в базу проекта
        /// <summary>
        /// Saves the checked sets under the name in tbx1, first removing any stored entry with the
        /// same name so the name is kept once.
        /// </summary>
        private void btnSaveSet_Click(object sender, System.EventArgs e)
        {
            // DeleteSet reads the name to remove from comboBox1.Text, so the typed name is copied
            // there first.
            comboBox1.Text = tbx1.Text;
            using (Transaction transaction = new Transaction(_doc))
            {
                transaction.Start("LannoVo" + global::LannoVo.TR.GT(" Запись набора листов"));
                Element BTP = HelpEntity.GetBTP(_doc);                                                                          // Получение BasePointBTP
                if (BTP != null)
                {
                    var schem = HelpEntity.GetScheme(BTP, "StoryPDF");
                    if (schem != null)
                    {
                        Entity schemeEntity = BTP.GetEntity(schem);
                        Field numbField = schem.GetField("StoryPDFSets");
                        string liSchStr = schemeEntity.Get<string>(numbField);
                        string[] arrStr = liSchStr.Split('/');
                        foreach (string str in arrStr)
                        {
                            string name = str.Split(';')[0];
                            if (name == comboBox1.Text)
                            {
                                // DeleteSet opens its own transaction on the same document, so
                                // this one is committed first and reopened afterwards for the
                                // write below.
                                transaction.Commit();
                                DeleteSet(0);
                                transaction.Start("LannoVo" + global::LannoVo.TR.GT(" Запись набора листов"));
                            }
                            else continue;
                        }
                    }

                    if (schem == null)
                    {
                        schem=CreateEntityBTPforPDF(BTP);
                    }
                    // The string is read again here, after any DeleteSet, so the old entry with
                    // this name is not written back.
                    Entity schemeEntity1 = BTP.GetEntity(schem);
                    Field numbField1 = schem.GetField("StoryPDFSets");
                    string liSchStr1 = schemeEntity1.Get<string>(numbField1);
                    string subStr = "";
                    string setCh1List = "";
                    for (int i = 0; i <= chlb1.Items.Count-1; i++)                                                                      //  Цикл формирования строки для записи в базу
                    {
                        if (chlb1.GetItemChecked(i))
                        {
                            // Sets of the open model are stored with the label TR.GT returns for
                            // "Текущая модель" as the model name, joined by '%'; items are
                            // separated by '$'.
                            if (setCh1List == "") setCh1List = global::LannoVo.TR.GT("Текущая модель")+"%"+ chlb1.Items[i].ToString();                                        // Формирование строки для записи в базу
                            else setCh1List = setCh1List + "$" + global::LannoVo.TR.GT("Текущая модель") + "%" + chlb1.Items[i].ToString();                                        // Формирование строки для записи в базу
                        }
                    }

                    // Only checked nodes that have a parent, the sheet sets, are written; a
                    // checked linked-document node itself adds nothing.
                    foreach (var item in global::DorriTia_Библиотека.HelpForms.GetAllNodes(this.tvw1))
                    {
                        if (item.Checked)
                        {
                            if (setCh1List == "")
                            {
                                if (item.Parent!=null)setCh1List = item.Parent.Text + "%" + item.Text;                                        // Формирование строки для записи в базу
                            }
                            else
                            {
                                if (item.Parent != null) setCh1List = setCh1List + "$" + item.Parent.Text + "%" + item.Text;  // Формирование строки для записи в базу
                            }
                        }
                    }
                    // New entries are appended after the existing ones. For example, saving "A"
                    // with open-model set S1 and linked set S2 of model L appends "A;" + label +
                    // "%S1$L%S2/".
                    subStr = liSchStr1 + tbx1.Text + ";" + setCh1List + "/";                                                                // Строка для записи в базу 
                    schemeEntity1.Set<string>(numbField1, subStr);
                    BTP.SetEntity(schemeEntity1);                                                                                           // Запись в базу проекта
                    MessageBox.Show(global::LannoVo.TR.GT("Набор ") + tbx1.Text + global::LannoVo.TR.GT(" сохранен в базе проекта"));                                                          // Сообщение при сохранении набора

                    tbx1.Text="";
                }
                transaction.Commit();
                UpdateListSchedSets();
            }
        }
        #endregion

        #region Отображение набора спецификаций при выборе
        private void comboBox1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The chosen name is copied into tbx1 here, and the match below uses SelectedItem to
            // get the chosen name.
            tbx1.Text = comboBox1.Text;
            // Every check is cleared first, so the chosen set replaces the current selection
            // instead of adding to it.
            tvw1.CollapseAll();
            foreach (var item in global::DorriTia_Библиотека.HelpForms.GetAllNodes(this.tvw1)) item.Checked = false;
            for (int i = 0; i <= chlb1.Items.Count - 1; i++)
            {
                chlb1.SetItemChecked(i, false);
            }
            Element BTP = HelpEntity.GetBTP(_doc);                                                                          // Получение BasePointBTP
            if (BTP != null)
            {
                var schem = HelpEntity.GetScheme(BTP, "StoryPDF");                                                      // Получения пользовательского спискаиз базы проекта 
                if (schem == null) schem=CreateEntityBTPforPDF(BTP);
                Entity schemeEntity = BTP.GetEntity(schem);
                Field numbField = schem.GetField("StoryPDFSets");
                string liSchStr = schemeEntity.Get<string>(numbField);
                string[] arrStr = liSchStr.Split('/');
                foreach (string str in arrStr)
                {
                    string name = str.Split(';')[0];
                    if (!string.IsNullOrEmpty(name))
                    {
                        if (name == comboBox1.SelectedItem.ToString())
                        {
                            // The part after ';' is split on '$' with empty entries removed, so an
                            // entry saved with nothing checked restores nothing.
                            foreach (string strStr in str.Split(';')[1].Split(new[] { '$' }, System.StringSplitOptions.RemoveEmptyEntries))
                            {
                                string nameModel = strStr.Split('%')[0];
                                // Each item is "model%set"; for example, "L%S2" gives model L and
                                // sheet set S2.
                                string nameSheetSet = strStr.Split('%')[1];
                                // Matching relies on the same TR.GT label as at save time; a set
                                // saved with another label is looked up in the tree instead.
                                if (nameModel == global::LannoVo.TR.GT("Текущая модель"))
                                {
                                    for (int i = 0; i <= chlb1.Items.Count - 1; i++)
                                    {
                                        if (chlb1.Items[i].ToString() == nameSheetSet) chlb1.SetItemChecked(i, true);
                                    }
                                }
                                else
                                {
                                    foreach (TreeNode node in tvw1.Nodes)
                                    {
                                        if (node.Text == nameModel)
                                        {
                                            // Only nodes under a tree node whose text equals the
                                            // stored model title are searched, so sets of a link
                                            // no longer loaded are not checked.
                                            List<TreeNode> subnodes = HelpForms.GetAllNodes(node);
                                            foreach (TreeNode subnode in subnodes)
                                            {
                                                if (subnode.Text == nameSheetSet)
                                                {
                                                    subnode.Checked = true;
                                                    HelpForms.exp(subnode);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else continue;
                    }
                    else continue;
                }
            }
        }
        #endregion

        #region Запись в базу проекта структуры для записи пользовательского списка печати
        /// <summary>
        /// Defines a schema named "StoryPDF" with one public-read string field and attaches a new
        /// entity to Element. The caller must have a transaction open, because SetEntity changes
        /// the document. A fresh GUID is generated on every call.
        /// </summary>
        public static Schema CreateEntityBTPforPDF(Element Element)
        {
            System.Guid guid = System.Guid.NewGuid();
            SchemaBuilder schemaBuilder = new SchemaBuilder(guid);
            schemaBuilder.SetReadAccessLevel(AccessLevel.Public);
            FieldBuilder fieldBuilder = schemaBuilder.AddSimpleField("StoryPDFSets", typeof(string));
            schemaBuilder.SetSchemaName("StoryPDF");
            Schema schemePDF = schemaBuilder.Finish();

            Entity entity = new Entity(schemePDF);
            Field schStrField = schemePDF.GetField("StoryPDFSets");
            // Starting with an empty string means the readers split "" into one empty piece and
            // show no sets, rather than getting null from Get.
            entity.Set<string>(schStrField, "");
            Element.SetEntity(entity);

            return schemePDF;
        }
        #endregion

        /// <summary>
        /// Disposes the designer container when disposing is true, then lets the base form release
        /// its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// btnOk has DialogResult OK in the designer, so clicking it closes a modally shown form
        /// with OK; the public fields let code outside the form read the selections afterwards.
        /// </summary>
        public Button btnOk;
        private GroupBox groupBox3;
        public TreeView tvw1;
        private Button btnYouTube;
        private GroupBox groupBox2;
        public ComboBox cbx2;
        private GroupBox groupBox4;
        public TextBox textBox1;
        public Button btnSelect;
        private GroupBox groupBox1;
        private Button btnDeleteSet;
        public ComboBox comboBox1;
        private Label label6;
        private Label label7;
        public TextBox tbx1;
        private Button btnSaveSets;
        private GroupBox groupBox5;
        public CheckedListBox chlb1;
        public CheckBox chbxToOneFile;
        private Button btnGuide;
    }
}
