/*
 * Shows a Revit host model's monitored elements in a grid, with each element's change status
 * against its linked model. UpdateCombobox fills the link and status filters from elements that
 * carry the BS_StorageMonitoring extensible-storage schema. UpdateDGV rebuilds the grid: for each
 * monitored element whose HasMonitoring is "Да" it calls cheсkStatus to get a code from -1 to 4,
 * applies both combo filters, writes a row and then colours the rows by status. The shared
 * document handle doc must be set before either fill method runs. The refresh button reruns both
 * methods, and the parameter-list button opens a detail dialog for rows whose parameters changed.
 */
using Autodesk.Revit.DB.ExtensibleStorage;
using LannoVo.Properties;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace LannoVo
{
    public partial class FrmManagerMonitoring : BimForm
    {
        /// <summary>
        /// Host document queried by every fill and check method; the constructor assigns it before
        /// the first fill.
        /// </summary>
        private Autodesk.Revit.DB.Document doc;
        /// <summary>
        /// Key passed to HelpForms and HelpYouTubeVideos to pick this tool's video link, tooltip
        /// and instruction.
        /// </summary>
        private string namePlug = "Супер копия и мониторинг";
        public FrmManagerMonitoring(Autodesk.Revit.DB.Document _doc)
        {
            // Reference size equal to the designer ClientSize; FormResize divides the current
            // client size by it to get its scale factors.
            _designerSize = new System.Drawing.Size(984, 551);

            InitializeComponent();
            
            // The designer sets KeyPreview, so this handler sees key presses before the focused
            // control does.
            KeyDown += (sender, e) => HelpForms.Form1_KeyDown(e, this);
            // ссылка на видео на ютуб
            btnYouTube.Click += (sender, e) => HelpForms.btnYouTube_Click(HelpYouTubeVideos.GetLink(namePlug, 1));
            btnYouTube.MouseEnter += (sender, e) => HelpForms.btnYouTube_MouseEnter(namePlug, btnYouTube);
            btnYouTube.MouseLeave += HelpForms.btnYouTube_MouseLeave;
            btnYouTube.Image = new Bitmap(Resources.YouTube_Серый);

            btnSelect.MouseEnter += HelpForms.btn_MouseEnter;
            btnSelect.MouseLeave += HelpForms.btn_MouseLeave;
            btnListParameters.MouseEnter += HelpForms.btn_MouseEnter;
            btnListParameters.MouseLeave += HelpForms.btn_MouseLeave;
            btnStopMonitoring.MouseEnter += HelpForms.btn_MouseEnter;
            btnStopMonitoring.MouseLeave += HelpForms.btn_MouseLeave;
            btnUpdate.MouseEnter += HelpForms.btn_MouseEnter;
            btnUpdate.MouseLeave += HelpForms.btn_MouseLeave;
            btnSetDifference.MouseEnter += HelpForms.btn_MouseEnter;
            btnSetDifference.MouseLeave += HelpForms.btn_MouseLeave;

            // Any change to either filter rebuilds the grid from scratch.
            cbxLinkModels.SelectedIndexChanged += (sender, e) => UpdateDGV();
            cbxStatus.SelectedIndexChanged += (sender, e) => UpdateDGV();

            // обновляем положение
            Location = HelpForms.Position();
            // инструкция по клику на кнопку "Гайд"
            btnGuide.MouseEnter += HelpForms.btnGuide_MouseEnter;
            btnGuide.MouseLeave += HelpForms.btnGuide_MouseLeave;
            btnGuide.Image = new Bitmap(Resources.BS_info_grey_24);
            btnGuide.Click += (sender, e) => HelpForms.OpenInstruction(namePlug);
            // FormResize
            Resize += (sender, e) => FormResize();
            // переводим только после добавления ВСЕХ элементов на форму
            TR.TranslateForm(this);
            // Runs once here so the grid gets its computed size before the first fill, not only on
            // later resizes.
            FormResize();

            // doc must be set before UpdateCombobox and UpdateDGV below, and before either combo
            // handler fires, because all of them query it.
            doc = _doc;
            GARDELIX.Config SaveConfig = new GARDELIX.Config("");
            UpdateCombobox();
            // Presets both filters to their pass-all entries, which UpdateCombobox puts first in
            // each list, so the first UpdateDGV shows every monitored element.
            cbxLinkModels.Text = TR.GT("Все связи");
            cbxStatus.Text = TR.GT("Все");
            UpdateDGV();
        }
        /// <summary>
        /// Rebuilds the grid from the stored monitoring data. For example, an element whose link
        /// instance exists and whose linked element has moved, shown with the filters set to "Все
        /// связи" and "Все", gets a row with the link name, link id, its own id, its name and the
        /// "Изменено расположение элемента" text.
        /// </summary>
        public void UpdateDGV()
        {
            // Clearing first keeps the running index i equal to the index of each newly added row;
            // AllowUserToAddRows is off, so no placeholder row shifts it.
            dgv2.Rows.Clear();

            // Keeps only instances that carry at least one extensible-storage schema; the
            // monitoring schema is picked out by name below.
            IList<Autodesk.Revit.DB.Element> elements1 = new Autodesk.Revit.DB.FilteredElementCollector(doc)
                .WhereElementIsNotElementType()
                .ToElements()
                .Where(x => x.GetEntitySchemaGuids() != null && x.GetEntitySchemaGuids().Count != 0).ToList();
            int i = 0;

            foreach (Autodesk.Revit.DB.Element element in elements1)
            {
                IList<Guid> list = element.GetEntitySchemaGuids();

                for (int j = 0; j < list.Count; j++)
                {
                    Schema sch = Schema.Lookup(list[j]);
                    // An element can carry several schemas, and only BS_StorageMonitoring entities
                    // are read.
                    if (sch.SchemaName == "BS_StorageMonitoring")
                    {
                        bool check = true;
                        Entity entity = element.GetEntity(sch);
                        Field field = sch.GetField("OldrliId");
                        // OldrliId holds the link element id and OldElId the id of the element
                        // inside the linked document, both as strings that Convert.ToInt32 must be
                        // able to parse.
                        string rliId = entity.Get<string>(field);

                        field = sch.GetField("OldElId");
                        string elementId2 = entity.Get<string>(field);

                        field = sch.GetField("HasMonitoring");
                        string status = entity.Get<string>(field);

                        // Only entries flagged "Да" are listed; any others are skipped even though
                        // they carry the schema.
                        if (status == "Да")
                        {
                            int chk = cheсkStatus(element.Id.ToString(), elementId2, rliId, sch);
                            // Looked up separately from cheсkStatus to supply the link name for
                            // the filter and the first column; the result can be null.
                            Autodesk.Revit.DB.Element elementI = doc.GetElement(new Autodesk.Revit.DB.ElementId(Convert.ToInt32(rliId)));
                            if(cbxLinkModels.Text != TR.GT("Все связи"))
                            {
                                // When a specific link is chosen, rows whose link element
                                // cannot be found are hidden.
                                if (cbxLinkModels.Text == TR.GT("Не найдена связь"))
                                {
                                    // Under this filter only rows with code 0 stay visible.
                                    if (chk != 0) check = false;
                                }
                                else if (elementI == null || elementI.Name != cbxLinkModels.Text)
                                {
                                    check = false;
                                }
                            }

                            // stat must produce the same strings as the status combo items built
                            // in UpdateCombobox; otherwise the status filter below would hide
                            // every row.
                            string stat = "";
                            if (chk == -1) stat = TR.GT("Без изменений");
                            if (chk == 0) stat = TR.GT("Не найдена связь");
                            if (chk == 1) stat = TR.GT("Элемент из связи был удален");
                            if (chk == 2) stat = TR.GT("Изменено расположение элемента");
                            if (chk == 3) stat = TR.GT("Изменены параметры элемента");
                            if (chk == 4) stat = TR.GT("Изменены параметры и расположение элемента");

                            if (cbxStatus.Text != TR.GT("Все"))
                            {
                                if(stat != cbxStatus.Text)
                                {
                                    check = false;
                                }
                            }
                            // check starts true and either filter can clear it, so a row must pass
                            // both filters to be shown.
                            if(check)
                            {
                                dgv2.Rows.Add();
                                // For code 0 the link element may be missing or may not be a
                                // loaded link, so a fixed label and "-" replace the name and id.
                                // btnListParameters relies on such rows never carrying a parameter
                                // status.
                                if (chk == 0)
                                {
                                    dgv2.Rows[i].Cells[0].Value = TR.GT("Связь не найдена");
                                    dgv2.Rows[i].Cells[1].Value = "-";
                                }
                                else
                                {
                                    dgv2.Rows[i].Cells[0].Value = elementI.Name;
                                    dgv2.Rows[i].Cells[1].Value = rliId;
                                }
                                // Column 2 holds the host element id, which btnListParameters
                                // converts back to an ElementId.
                                dgv2.Rows[i].Cells[2].Value = element.Id.ToString();
                                dgv2.Rows[i].Cells[3].Value = element.Name;
                                // Column 4 receives the same text as stat, which the colouring
                                // loop below reads.
                                if (chk == -1) dgv2.Rows[i].Cells[4].Value = TR.GT("Без изменений");
                                if (chk == 0) dgv2.Rows[i].Cells[4].Value = TR.GT("Не найдена связь");
                                if (chk == 1) dgv2.Rows[i].Cells[4].Value = TR.GT("Элемент из связи был удален");
                                if (chk == 2) dgv2.Rows[i].Cells[4].Value = TR.GT("Изменено расположение элемента");
                                if (chk == 3) dgv2.Rows[i].Cells[4].Value = TR.GT("Изменены параметры элемента");
                                if (chk == 4) dgv2.Rows[i].Cells[4].Value = TR.GT("Изменены параметры и расположение элемента");
                                i++;
                            }
                        }
                    }
                }
            }
            // Colouring runs after all rows exist and maps the status text in column 4 to one
            // background colour per code; rows with any other text keep the default style.
            foreach (DataGridViewRow row in dgv2.Rows)
            {
                if (row.Cells[4].EditedFormattedValue.ToString() == TR.GT("Без изменений")) row.DefaultCellStyle.BackColor = Color.FromArgb(216, 213, 213);
                if (row.Cells[4].EditedFormattedValue.ToString() == TR.GT("Не найдена связь")) row.DefaultCellStyle.BackColor = Color.FromArgb(225, 181, 220);
                if (row.Cells[4].EditedFormattedValue.ToString() == TR.GT("Элемент из связи был удален")) row.DefaultCellStyle.BackColor = Color.FromArgb(199, 41, 41);
                if (row.Cells[4].EditedFormattedValue.ToString() == TR.GT("Изменено расположение элемента")) row.DefaultCellStyle.BackColor = Color.FromArgb(181, 198, 225);
                if (row.Cells[4].EditedFormattedValue.ToString() == TR.GT("Изменены параметры элемента")) row.DefaultCellStyle.BackColor = Color.FromArgb(163, 223, 203);
                if (row.Cells[4].EditedFormattedValue.ToString() == TR.GT("Изменены параметры и расположение элемента")) row.DefaultCellStyle.BackColor = Color.FromArgb(223, 221, 163);
            }
        }

        /// <summary>
        /// Collects the distinct names of link elements referenced by any BS_StorageMonitoring
        /// entity, sorts them and adds the two fixed entries, then rebuilds the fixed status list.
        /// Unlike UpdateDGV, it does not check HasMonitoring.
        /// </summary>
        public void UpdateCombobox()
        {
            cbxLinkModels.Items.Clear();
            List<string> linkNames = new List<string>();
            IList<Autodesk.Revit.DB.Element> elements1 = new Autodesk.Revit.DB.FilteredElementCollector(doc)
                .WhereElementIsNotElementType()
                .ToElements();

            foreach (Autodesk.Revit.DB.Element element in elements1)
            {
                IList<Guid> list = element.GetEntitySchemaGuids();

                if (list.Count != 0)
                {
                    for (int j = 0; j < list.Count; j++)
                    {
                        Schema sch = Schema.Lookup(list[j]);
                        if (sch.SchemaName == "BS_StorageMonitoring")
                        {
                            Entity entity = element.GetEntity(sch);
                            Field field = sch.GetField("OldrliId");
                            string rliId = entity.Get<string>(field);

                            field = sch.GetField("OldElId");
                            string elementId2 = entity.Get<string>(field);

                            // A reference whose id resolves to no element adds no name; rows of
                            // that kind are reached through the "Не найдена связь" entry instead.
                            Autodesk.Revit.DB.Element elementI = doc.GetElement(new Autodesk.Revit.DB.ElementId(Convert.ToInt32(rliId)));
                            if (elementI != null)
                                if (!linkNames.Contains(elementI.Name))
                                    linkNames.Add(elementI.Name);
                        }
                    }
                }
            }
            linkNames.Sort();
            // Two inserts at index 0 leave the TR.GT form of "Все связи" first and of "Не найдена
            // связь" second, ahead of the sorted names. For example, names [B, A] sort to [A, B]
            // and the list becomes [Все связи, Не найдена связь, A, B].
            linkNames.Insert(0, TR.GT("Не найдена связь"));
            linkNames.Insert(0, TR.GT("Все связи"));
            cbxLinkModels.Items.AddRange(linkNames.ToArray());

            cbxStatus.Items.Clear();
            List<string> statusNames = new List<string>();
            // The order here only sets the display order; UpdateDGV matches statuses by text.
            statusNames.Add(TR.GT("Все"));
            statusNames.Add(TR.GT("Без изменений"));
            statusNames.Add(TR.GT("Не найдена связь"));
            statusNames.Add(TR.GT("Элемент из связи был удален"));
            statusNames.Add(TR.GT("Изменено расположение элемента"));
            statusNames.Add(TR.GT("Изменены параметры элемента"));
            statusNames.Add(TR.GT("Изменены параметры и расположение элемента"));
            cbxStatus.Items.AddRange(statusNames.ToArray());
        }

        /// <summary>
        /// Stores the form's screen position under the config keys "X" and "Y" when the form
        /// closes.
        /// </summary>
        private void FrmCopyElementsFromLink_FormClosing(object sender, FormClosingEventArgs e)
        {
            GARDELIX.Config SaveConfig = new GARDELIX.Config("");
            SaveConfig.Write("X", Location.X.ToString());
            SaveConfig.Write("Y", Location.Y.ToString());
        }

        /// <summary>
        /// Returns -1 for no change and 0 when the link id resolves to nothing, to an element that
        /// is not a RevitLinkInstance, or to a link whose document is not loaded. It returns 1 when
        /// the linked element id is not found in the linked document, 2 for a location change, 3
        /// for a parameter change and 4 for both. The location check runs first so that the
        /// parameter step can raise 2 to 4.
        /// </summary>
        private int cheсkStatus(string elementId, string elementIdLink, string rliId, Schema sch)
        {
            int result = -1;
            // Returns 0 early, without reading the entity, when the link id resolves to no
            // element.
            if (doc.GetElement(new Autodesk.Revit.DB.ElementId(Convert.ToInt32(rliId))) == null)
            {
                result = 0;
                return result;
            }
            Autodesk.Revit.DB.Element element = doc.GetElement(new Autodesk.Revit.DB.ElementId(Convert.ToInt32(rliId)));
            Autodesk.Revit.DB.Element docElement = null;
            if (element is Autodesk.Revit.DB.RevitLinkInstance)
            {
                Autodesk.Revit.DB.RevitLinkInstance RLI = element as Autodesk.Revit.DB.RevitLinkInstance;
                Autodesk.Revit.DB.Document Doc = RLI.GetLinkDocument();
                if (Doc == null)
                {
                    result = 0;
                    return result;
                }

                // elementIdLink is looked up in the linked document, not in doc.
                docElement = Doc.GetElement(new Autodesk.Revit.DB.ElementId(Convert.ToInt32(elementIdLink)));
                if (docElement == null)
                {
                    result = 1;
                    return result;
                }

                // The stored snapshot lives on the host element's own entity, which is fetched
                // again here with the same schema.
                Autodesk.Revit.DB.Element myElement = doc.GetElement(new Autodesk.Revit.DB.ElementId(Convert.ToInt32(elementId)));
                Entity entity = myElement.GetEntity(sch);

                // старые значения хранимых данных XYZ
                Field field = sch.GetField("fbX");
                // fbX, fbY and fbZ hold the first stored point, and fbX1, fbY1 and fbZ1 below hold
                // the second, all read with UnitTypeId.General.
                double valueX = entity.Get<double>(field, new Autodesk.Revit.DB.ForgeTypeId(Autodesk.Revit.DB.UnitTypeId.General.TypeId));
                field = sch.GetField("fbY");
                double valueY = entity.Get<double>(field, new Autodesk.Revit.DB.ForgeTypeId(Autodesk.Revit.DB.UnitTypeId.General.TypeId));
                field = sch.GetField("fbZ");
                double valueZ = entity.Get<double>(field, new Autodesk.Revit.DB.ForgeTypeId(Autodesk.Revit.DB.UnitTypeId.General.TypeId));

                // старые значения хранимых данных XYZ2
                field = sch.GetField("fbX1");
                double valueX1 = entity.Get<double>(field, new Autodesk.Revit.DB.ForgeTypeId(Autodesk.Revit.DB.UnitTypeId.General.TypeId));
                field = sch.GetField("fbY1");
                double valueY1 = entity.Get<double>(field, new Autodesk.Revit.DB.ForgeTypeId(Autodesk.Revit.DB.UnitTypeId.General.TypeId));
                field = sch.GetField("fbZ1");
                double valueZ1 = entity.Get<double>(field, new Autodesk.Revit.DB.ForgeTypeId(Autodesk.Revit.DB.UnitTypeId.General.TypeId));

                // мировая трансформация
                Autodesk.Revit.DB.Transform transform = RLI.GetTotalTransform();
                double calcX = 0;
                double calcY = 0;
                double calcZ = 0;
                double calcX2 = 0;
                double calcY2 = 0;
                double calcZ2 = 0;

                // For a point-based element the current point is mapped through the link's total
                // transform into host coordinates and compared for exact equality with the stored
                // point. The stored second point must also be all zeros for the element to count
                // as unchanged.
                if (docElement.Location is Autodesk.Revit.DB.LocationPoint)
                {
                    // новые значения хранимых данных XYZ
                    calcX = transform.OfPoint(((Autodesk.Revit.DB.LocationPoint)docElement.Location).Point).X;
                    calcY = transform.OfPoint(((Autodesk.Revit.DB.LocationPoint)docElement.Location).Point).Y;
                    calcZ = transform.OfPoint(((Autodesk.Revit.DB.LocationPoint)docElement.Location).Point).Z;
                    calcX2 = 0;
                    calcY2 = 0;
                    calcZ2 = 0;

                    if ((valueX != calcX) || (valueY != calcY) || (valueZ != calcZ) || (valueX1 != calcX2) || (valueY1 != calcY2) || (valueZ1 != calcZ2))
                        result = 2;
                }

                // Grids and curve-based elements compare only midpoints. Stored ends (0,0,0) and
                // (10,0,0) give the centre (5,0,0). New ends (2,0,0) and (8,0,0) keep that centre,
                // so no location change is reported, while (1,0,0) and (11,0,0) give (6,0,0) and
                // code 2.
                if (docElement.Location is Autodesk.Revit.DB.LocationCurve || (docElement is Autodesk.Revit.DB.Grid))
                {
                    Autodesk.Revit.DB.XYZ start = new Autodesk.Revit.DB.XYZ();
                    Autodesk.Revit.DB.XYZ end = new Autodesk.Revit.DB.XYZ();
                    // Grids take their end points from Grid.Curve; other elements take them from
                    // their LocationCurve.
                    if (docElement is Autodesk.Revit.DB.Grid)
                    {
                        start = transform.OfPoint(((Autodesk.Revit.DB.Grid)docElement).Curve.GetEndPoint(0));
                        end = transform.OfPoint(((Autodesk.Revit.DB.Grid)docElement).Curve.GetEndPoint(1));
                    }
                    else
                    {
                        start = transform.OfPoint(((Autodesk.Revit.DB.LocationCurve)docElement.Location).Curve.GetEndPoint(0));
                        end = transform.OfPoint(((Autodesk.Revit.DB.LocationCurve)docElement.Location).Curve.GetEndPoint(1));
                    }

                    Autodesk.Revit.DB.XYZ originalXYZ = new Autodesk.Revit.DB.XYZ(valueX, valueY, valueZ);
                    Autodesk.Revit.DB.XYZ originalXYZ2 = new Autodesk.Revit.DB.XYZ(valueX1, valueY1, valueZ1);
                    Autodesk.Revit.DB.XYZ originalCenterXYZ = (originalXYZ + originalXYZ2) / 2;
                    Autodesk.Revit.DB.XYZ newCenterXYZ = ((start + end) / 2);

                    if ((originalCenterXYZ.X != newCenterXYZ.X) || (originalCenterXYZ.Y != newCenterXYZ.Y) || (originalCenterXYZ.Z != newCenterXYZ.Z))
                        result = 2;
                }

                // готовим данные для проверки параметров
                Field field2 = sch.GetField("OldParametersNames");
                string oldParameters = entity.Get<string>(field2);
                field2 = sch.GetField("OldParametersValues");
                string oldParametersValues = entity.Get<string>(field2);

                // Names and values are parallel lists separated by ';'. If their counts differ,
                // the whole parameter check is skipped and the location result stands.
                List<string> names = oldParameters.Split(';').ToList();
                List<string> values = oldParametersValues.Split(';').ToList();

                if (names.Count == values.Count)
                {
                    for (int k = 0; k < names.Count; k++)
                    {
                        string param1 = names[k];
                        string param1Value = values[k];
                        // Instance parameters are checked first. Only writable parameters that are
                        // not in ListNotValidPar and that pass the group check take part, and the
                        // first one with the stored name decides the outcome and ends the loop.
                        foreach (Autodesk.Revit.DB.Parameter par in docElement.Parameters)
                        {
                            if (par.IsReadOnly == false && !ListNotValidParameters.ListNotValidPar.Contains(par.Definition.Name)
                                && par.Definition.GetGroupTypeId() != Autodesk.Revit.DB.SpecTypeId.Reference.Image)
                            {
                                if (par.Definition.Name == param1) 
                                {
                                    string value = "";
                                    // String parameters compare their raw text, and other storage
                                    // types compare the display string from AsValueString; a null
                                    // value counts as no change.
                                    if (par.StorageType == Autodesk.Revit.DB.StorageType.String) value = par.AsString();
                                    else value = par.AsValueString();

                                    if (value != null)
                                    {
                                        if (param1Value != value)
                                        {
                                            // A parameter change after a location change gives 4;
                                            // otherwise it gives 3.
                                            if (result == 2) result = 4;
                                            else result = 3;
                                        }
                                    }
                                    break;
                                }
                            }
                        }
                        // Type parameters of the linked element are then checked the same way; an
                        // element without a type yields an empty set, so this loop does nothing.
                        foreach (Autodesk.Revit.DB.Parameter par in (Doc.GetElement(docElement.GetTypeId())?.Parameters ?? new Autodesk.Revit.DB.ParameterSet()))
                        {
                            if (par.IsReadOnly == false && !ListNotValidParameters.ListNotValidPar.Contains(par.Definition.Name)
                                && par.Definition.GetGroupTypeId() != Autodesk.Revit.DB.SpecTypeId.Reference.Image)
                            {
                                if (par.Definition.Name == param1)
                                {
                                    string value = "";
                                    if (par.StorageType == Autodesk.Revit.DB.StorageType.String)
                                    {
                                        value = par.AsString();
                                    }
                                    else
                                    {
                                        value = par.AsValueString();
                                    }
                                    if (value != null)
                                    {
                                        if (param1Value != value)
                                        {
                                            if (result == 2)
                                            {
                                                result = 4;
                                            }
                                            else
                                            {
                                                result = 3;
                                            }
                                        }
                                    }
                                    break;
                                }
                            }
                        }
                        // Stops at the first stored parameter found changed, so the remaining
                        // names are not checked.
                        if (result == 3 || result == 4)
                        {
                            break;
                        }
                    }
                }
            }
            else
            {
                // Reached when the link id resolves to an element that is not a RevitLinkInstance.
                result = 0;
                return result;
            }
            return result;
        }

        /// <summary>
        /// Reloads the link list before the grid so that newly referenced link names become
        /// selectable.
        /// </summary>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            UpdateCombobox();
            UpdateDGV();
        }

        /// <summary>
        /// Opens a parameter comparison for the current row only, and only when its status says the
        /// parameters changed.
        /// </summary>
        private void btnListParameters_Click(object sender, EventArgs e)
        {
            if (dgv2.CurrentRow != null)
            {
                int selectedrowindex = dgv2.CurrentRow.Index;
                if (selectedrowindex >= 0)
                {
                    // Column 1 holds the link element id and column 2 the host element id; the
                    // status check below ensures column 1 holds a number, never "-".
                    string id1 = dgv2.Rows[selectedrowindex].Cells[1].Value.ToString();
                    string id2 = dgv2.Rows[selectedrowindex].Cells[2].Value.ToString();
                    string status = dgv2.Rows[selectedrowindex].Cells[4].Value.ToString();
                    if (status == TR.GT("Изменены параметры элемента") || status == TR.GT("Изменены параметры и расположение элемента"))
                    {
                        Autodesk.Revit.DB.Element tempEl = doc.GetElement(new Autodesk.Revit.DB.ElementId(Convert.ToInt32(id2)));
                        Autodesk.Revit.DB.Element tempEL2 = doc.GetElement(new Autodesk.Revit.DB.ElementId(Convert.ToInt32(id1)));
                        // The dialog receives the host element first and the link element second.
                        FrmListParameters frm = new FrmListParameters(tempEl, tempEL2);
                        frm.ShowDialog();
                    }
                    else MessageBox.Show(TR.GT("У выбранного элемента не изменялись параметры!"));
                }
            }
        }
        /// <summary>
        /// When the client size equals _designerSize, both scales are 1. A 1000×590 outer form then
        /// gets a 960×430 grid, and every extra pixel of outer width or height goes straight to the
        /// grid: a width of 1100 gives a grid 1060 wide.
        /// </summary>
        private void FormResize()
        {
            float scaleX = _designerSize.IsEmpty ? 1.0f : (float)this.ClientSize.Width / _designerSize.Width;
            float scaleY = _designerSize.IsEmpty ? 1.0f : (float)this.ClientSize.Height / _designerSize.Height;

            var extraW = this.Width - (int)(1000 * scaleX);
            var extraH = this.Height - (int)(590 * scaleY);

            dgv2.Size = new Size((int)(960 * scaleX) + extraW, (int)(430 * scaleY) + extraH);
        }

        /// <summary>
        /// Sets the Выбор checkbox column (index 5) of every current row to match the "select all"
        /// box; rows added later are not affected.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < dgv2.RowCount; i++) dgv2.Rows[i].Cells[5].Value = checkBox1.Checked;
        }
    }
}
