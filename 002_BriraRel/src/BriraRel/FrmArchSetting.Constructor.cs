/*
 * Builds a settings dialog from a Revit document and restores the user's earlier choices from a
 * key-value settings store. The constructor first wires the help, video and download buttons, and
 * it hooks the finishing checkboxes to SetEnableAndVisibleForFinishing. It then fills the combo
 * boxes with parameter names: some come from the first wall, floor, ceiling and room found in the
 * model, some from room length, area and integer parameters, and some from shared parameters
 * sorted by data type. Saved values are read with setting.Read, and a checkbox is ticked only when
 * its stored string is exactly "Да". Some change handlers are attached before their control is
 * restored and some after it, and two update methods are called explicitly at the end of their
 * sections so dependent controls match the loaded state.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace BriraRel
{
    public partial class FrmArchSetting : BimForm
    {
        /// <summary>
        /// Keys passed to HelpYouTubeVideos.GetLink and HelpForms.btnYouTube_MouseEnter for the
        /// three video buttons below. Each button uses its own key, with link index 1.
        /// </summary>
        private string namePlug1 = "Отделка помещений";
        private string namePlug2 = "Плинтусы";
        private string namePlug3 = "Ведомость отделки помещений";

        /// <summary>
        /// The doc argument is the source for every parameter, view and category list on the form.
        /// It is also stored in _doc for the click handlers. The message argument is used only near
        /// the end, where two specific values reset the background of some group boxes.
        /// </summary>
        public FrmArchSetting(Autodesk.Revit.DB.Document doc, string message)
        {
            InitializeComponent();

            // Forwards every key press on the form to a shared helper, passing the form itself so
            // the helper can act on it.
            this.KeyDown += (sender, e) => HelpForms.Form1_KeyDown(e, this);

            // The four guide buttons share the same hover handlers and icon. The first three open
            // the same instruction topic, and btnGuide3 opens a different one.
            btnGuide.MouseEnter += HelpForms.btnGuide_MouseEnter;
            btnGuide.MouseLeave += HelpForms.btnGuide_MouseLeave;
            btnGuide.Click += (sender, e) => HelpForms.OpenInstruction("Отделка");

            btnGuide1.MouseEnter += HelpForms.btnGuide_MouseEnter;
            btnGuide1.MouseLeave += HelpForms.btnGuide_MouseLeave;
            btnGuide1.Click += (sender, e) => HelpForms.OpenInstruction("Отделка");

            btnGuide2.MouseEnter += HelpForms.btnGuide_MouseEnter;
            btnGuide2.MouseLeave += HelpForms.btnGuide_MouseLeave;
            btnGuide2.Click += (sender, e) => HelpForms.OpenInstruction("Отделка");

            btnGuide3.MouseEnter += HelpForms.btnGuide_MouseEnter;
            btnGuide3.MouseLeave += HelpForms.btnGuide_MouseLeave;
            btnGuide3.Click += (sender, e) => HelpForms.OpenInstruction("Квартирография");
            // The language code picks which family name is requested from the download service.
            // The folder path is the same for both branches.
            HT ht = new HT();
            if (ht.GetLan() == "RU")
                LoadInsBall.Click += (sender, e) => new DownloadFamilyFromServer().GetOrDownloadFamily(_doc, "Инсоляционный шарик", @"AR\Инсоляция", null, false);
            else
                LoadInsBall.Click += (sender, e) => new DownloadFamilyFromServer().GetOrDownloadFamily(_doc, "Insolation Ball", @"AR\Инсоляция", null, false);

            // These handlers are attached before the checkboxes are restored from settings.
            // Loading a value that differs from the designer default therefore fires
            // CheckedChanged and reruns SetEnableAndVisibleForFinishing during construction. A
            // later explicit call covers the boxes whose state did not change.
            tb7chbxSeparateFloorFinishing.CheckedChanged += (sender, e) => SetEnableAndVisibleForFinishing();
            tb7chbxUnCeilingFinishing.CheckedChanged += (sender, e) => SetEnableAndVisibleForFinishing();
            tb7chbxColumnFinishing.CheckedChanged += (sender, e) => SetEnableAndVisibleForFinishing();
            tb7chbxSeparateCeilingFinishing.CheckedChanged += (sender, e) => SetEnableAndVisibleForFinishing();
            tb7chbxSeparateWallsFinishing.CheckedChanged += (sender, e) => SetEnableAndVisibleForFinishing();
            tb7chbxFloors.CheckedChanged += (sender, e) => SetEnableAndVisibleForFinishing();
            tb7chbxWalls.CheckedChanged += (sender, e) => SetEnableAndVisibleForFinishing();
            tb7chbxCeilings.CheckedChanged += (sender, e) => SetEnableAndVisibleForFinishing();
            // Takes the form's start position from a shared helper instead of the designer, so all
            // forms using HelpForms.Position open at the same computed place.
            this.Location = HelpForms.Position();

            btnGuide.Image = new Bitmap(Properties.Resources.BS_info_grey_24);
            btnGuide1.Image = new Bitmap(Properties.Resources.BS_info_grey_24);
            btnGuide2.Image = new Bitmap(Properties.Resources.BS_info_grey_24);
            btnGuide3.Image = new Bitmap(Properties.Resources.BS_info_grey_24);

            // The Click lambdas resolve the link with GetLink at click time, not once here.
            btnYouTubeFinishing.Click += (sender, e) => HelpForms.btnYouTube_Click(HelpYouTubeVideos.GetLink(namePlug1, 1));
            btnYouTubeFinishing.MouseEnter += (sender, e) => HelpForms.btnYouTube_MouseEnter(namePlug1, btnYouTubeFinishing);
            btnYouTubeFinishing.MouseLeave += HelpForms.btnYouTube_MouseLeave;
            btnYouTubeFinishing.Image = new Bitmap(Properties.Resources.YouTube_Серый);

            btnYouTubePlintus.Click += (sender, e) => HelpForms.btnYouTube_Click(HelpYouTubeVideos.GetLink(namePlug2, 1));
            btnYouTubePlintus.MouseEnter += (sender, e) => HelpForms.btnYouTube_MouseEnter(namePlug2, btnYouTubePlintus);
            btnYouTubePlintus.MouseLeave += HelpForms.btnYouTube_MouseLeave;
            btnYouTubePlintus.Image = new Bitmap(Properties.Resources.YouTube_Серый);

            btnYouTubeFinishingSchedule.Click += (sender, e) => HelpForms.btnYouTube_Click(HelpYouTubeVideos.GetLink(namePlug3, 1));
            btnYouTubeFinishingSchedule.MouseEnter += (sender, e) => HelpForms.btnYouTube_MouseEnter(namePlug3, btnYouTubeFinishingSchedule);
            btnYouTubeFinishingSchedule.MouseLeave += HelpForms.btnYouTube_MouseLeave;
            btnYouTubeFinishingSchedule.Image = new Bitmap(Properties.Resources.YouTube_Серый);

            // Selecting a different type parameter refreshes the dependent finishing lists through
            // UpdateListOfParametersFinishing. The same method is also called directly once the
            // combo has been filled.
            cbxNameTypeParForFinish.SelectedIndexChanged += (sender, e) => UpdateListOfParametersFinishing();

            // Translates the designer texts first. The cbx12 items are added afterwards and run
            // through TR.GT one at a time, so they are translated too.
            TR.TranslateForm(this);

            cbx12.Items.AddRange(new object[] { TR.GT("Номер"), TR.GT("Имя") });
            _doc = doc;

            // Every Read call below passes a key and a fallback string. Keys must match exactly,
            // so renaming a key means its previously saved value is no longer loaded.
            GARDELIX.Config setting = new GARDELIX.Config("");

            // AllSharedParametrs is stored on the form and is split by data type further down to
            // fill the lintel combo boxes.
            AllSharedParametrs = GetParameters.GetParametersFromFOP(_doc);
            // cbxNameTypeParForFinish 
            string cbxNameTypeParForFinishValue = setting.Read("FrmSettingFinishingPar1", "");
            // The saved text is applied before this combo gets its items a little further down.
            // The dependent lists are rebuilt by the explicit UpdateListOfParametersFinishing call
            // after both steps.
            this.cbxNameTypeParForFinish.Text = cbxNameTypeParForFinishValue;


            // cbxValForWalls 
            string cbxValForWallsValue = setting.Read("FrmSettingFinishingPar3", "");
            this.cbxValForWalls.Text = cbxValForWallsValue;

            // cbxValForFloors
            string cbxValForFloorsValue = setting.Read("FrmSettingFinishingPar4", "");
            this.cbxValForFloors.Text = cbxValForFloorsValue;

            // cbxValForCeiling 
            string cbxValForCeilingValue = setting.Read("FrmSettingFinishingPar5", "");
            this.cbxValForCeiling.Text = cbxValForCeilingValue;

            // cbx6
            string cbx6Value = setting.Read("FrmSettingFinishingPar6", "");
            this.cbx6.Text = cbx6Value;

            // cbx7
            string cbx7Value = setting.Read("FrmSettingFinishingPar7", "");
            this.cbx7.Text = cbx7Value;

            // cbx8
            string cbx8Value = setting.Read("FrmSettingFinishingPar8", "");
            this.cbx8.Text = cbx8Value;

            // cbx9
            string cbx9Value = setting.Read("FrmSettingFinishingPar9", "");
            this.cbx9.Text = cbx9Value;

            // cbx10
            string cbx10Value = setting.Read("FrmSettingFinishingPar10", "");
            this.cbx10.Text = cbx10Value;

            // cbx11
            string cbx11Value = setting.Read("FrmSettingFinishingPar11", "");
            this.cbx11.Text = cbx11Value;

            // cbx12
            string cbx12Value = setting.Read("FrmSettingFinishingPar12", "");
            // cbx12 already holds its two translated items at this point, so a saved value
            // matching one of them shows as that item.
            this.cbx12.Text = cbx12Value;

            //cbxValueForFinishingColumns
            string cbxValueForFinishingColumnsValue = setting.Read("FrmSettingFinishingcbxValueForFinishingColumns", "");
            this.cbxValueForFinishingColumns.Text = cbxValueForFinishingColumnsValue;

            //cbxValueForCeilingSpace
            string cbxValueForCeilingSpaceValue = setting.Read("FrmSettingFinishingcbxValueForCeilingSpace", "");
            this.cbxValueForCeilingSpace.Text = cbxValueForCeilingSpaceValue;

            List<ElementId> listOfIfcId = new List<ElementId>();

            listOfIfcId.Add(doc.Settings.Categories[BuiltInCategory.OST_Walls].Id);
            listOfIfcId.Add(doc.Settings.Categories[BuiltInCategory.OST_Floors].Id);
            listOfIfcId.Add(doc.Settings.Categories[BuiltInCategory.OST_Ceilings].Id);

            // Only the first instance of each category is sampled, so parameter names come from at
            // most three elements. Parameters that exist only on other instances or types are not
            // offered.
            var elementFromWall = new FilteredElementCollector(doc).OfCategory(BuiltInCategory.OST_Walls).WhereElementIsNotElementType().ToElements().ToList().FirstOrDefault();
            var elementFromFloor = new FilteredElementCollector(doc).OfCategory(BuiltInCategory.OST_Floors).WhereElementIsNotElementType().ToElements().ToList().FirstOrDefault();
            var elementFromCeiling = new FilteredElementCollector(doc).OfCategory(BuiltInCategory.OST_Ceilings).WhereElementIsNotElementType().ToElements().ToList().FirstOrDefault();

            List<Element> elements = new List<Element>();

            // A category with no instances in the model just contributes nothing. In an empty
            // model the element list stays empty and the parameter lists fed from it end up empty.
            if (elementFromWall != null) { elements.Add(elementFromWall); }
            if (elementFromFloor != null) { elements.Add(elementFromFloor); }
            if (elementFromCeiling != null) { elements.Add(elementFromCeiling); }

            // ParWall holds the string-stored parameter names found on the sampled wall, floor and
            // ceiling. It feeds the finishing type combo, cbx6 to cbx11, tb7cbx6 and the two
            // clear-finishing description combos.
            List<string> ParWall = GetAnything.GetUniqParametersFromElements(elements, new List<StorageType> { StorageType.String }, true);

            //--------- "FrmSettingFinishingchbxOpeningWithLines" ---------------------
            string chbxOpeningWithLinesValue = setting.Read("FrmSettingFinishingchbxOpeningWithLines", "Да");
            // Same pattern for every checkbox here: only an exact "Да" ticks the box, and any
            // other stored string, including an empty one, clears it. The fallback decides the
            // state when there is no saved value.
            if (chbxOpeningWithLinesValue == "Да")
                this.chbxOpeningWithLines.Checked = true;
            else
                this.chbxOpeningWithLines.Checked = false;

            //--------- "FrmSettingFinishingrbtSystemParamNumberRoom" ---------------------
            var ComboBoxItems = this.cbxNameTypeParForFinish.Items;
            // ComboBoxItems is the same collection as cbxNameTypeParForFinish.Items, so this fills
            // that combo.
            ComboBoxItems.AddRange(ParWall.ToArray());
            this.cbx6.Items.AddRange(ParWall.ToArray());
            this.cbx7.Items.AddRange(ParWall.ToArray());
            this.cbx8.Items.AddRange(ParWall.ToArray());
            this.cbx9.Items.AddRange(ParWall.ToArray());
            this.cbx10.Items.AddRange(ParWall.ToArray());
            this.cbx11.Items.AddRange(ParWall.ToArray());
            string rbtSystemParamNumberRoomValue = setting.Read("FrmSettingFinishingrbtSystemParamNumberRoom", "Да");
            // The two radio buttons and their combos are set together. The system option enables
            // cbx12 and the custom option enables cbxCustomParamNumberRoom. Any stored value other
            // than "Да" selects the custom branch.
            if (rbtSystemParamNumberRoomValue == "Да")
            {
                this.rbtSystemParamNumberRoom.Checked = true;
                this.rbtCustomParamNumberRoom.Checked = false;

                this.cbx12.Enabled = true;
                this.cbxCustomParamNumberRoom.Enabled = false;
            }
            else
            {
                this.rbtSystemParamNumberRoom.Checked = false;
                this.rbtCustomParamNumberRoom.Checked = true;

                this.cbx12.Enabled = false;
                this.cbxCustomParamNumberRoom.Enabled = true;
            }


            // As with walls, only the first room is sampled. With no rooms,
            // ParForElementsFromRooms is empty and every room-parameter combo filled from it stays
            // empty.
            Element elementFromRooms = new FilteredElementCollector(doc).OfCategory(BuiltInCategory.OST_Rooms).WhereElementIsNotElementType().ToElements().FirstOrDefault();
            List<Element> elementsFromRooms = new List<Element>();
            if (elementFromRooms != null) { elementsFromRooms.Add(elementFromRooms); }

            // The last argument is false here and true for the wall, floor and ceiling sample
            // above, so the two lists are built with different options of the same helper.
            List<string> ParForElementsFromRooms = GetAnything.GetUniqParametersFromElements(elementsFromRooms, new List<StorageType> { StorageType.String }, false);

            this.cbxCustomParamNumberRoom.Items.AddRange(ParForElementsFromRooms.ToArray());

            string cbxCustomParamNumberRoomValue = setting.Read("FrmSettingFinishingcbxCustomParamNumberRoom", "");
            // Unlike most combos on this form, the saved room-number parameter is applied only
            // when it is one of the loaded items. If it no longer exists on the sampled room, the
            // combo keeps its default text.
            if (this.cbxCustomParamNumberRoom.Items.Contains(cbxCustomParamNumberRoomValue)) this.cbxCustomParamNumberRoom.Text = cbxCustomParamNumberRoomValue;

            string chbxSetParametersDorriTiaValue = setting.Read("FrmSettingchbxSetParametersDorriTia", "");
            // The handler is attached only after the saved state is applied, so loading a ticked
            // box does not run chbxSetParametersDorriTia_CheckedChanged.
            if (chbxSetParametersDorriTiaValue == "Да") this.chbxSetParametersDorriTia.Checked = true;
            this.chbxSetParametersDorriTia.CheckedChanged += new EventHandler(this.chbxSetParametersDorriTia_CheckedChanged);

            // Called directly because the dependent lists need both the items and the saved text
            // of cbxNameTypeParForFinish, which are set only now. It does not rely on the
            // selection-change handler having fired.
            UpdateListOfParametersFinishing();


            //---------------"FrmSettingFinishingtb2cbx1"
            List<Element> allviews = new FilteredElementCollector(doc).OfClass(typeof(View3D)).WhereElementIsNotElementType().ToElements().ToList();
            var View3dForInsWithSun = allviews.Where(x => x is View3D).Select(x => x.Name).ToList();

            this.tb2cbx1.Items.AddRange(View3dForInsWithSun.ToArray());
            string tb2cbx1Value = setting.Read("FrmSettingFinishingtb2cbx1", "");
            this.tb2cbx1.Text = tb2cbx1Value;

            //---------------"FrmSettingDimLineCbx1", "FrmSettingDimLineCbx2"
            string DimLineCbx1Value = setting.Read("FrmSettingDimLineCbx1", "Нет");
            // Here the fallback is "Нет", so with no saved value these two boxes start cleared.
            if (DimLineCbx1Value == "Да") this.DimLineCbx1.Checked = true; else this.DimLineCbx1.Checked = false;

            string DimLineCbx2Value = setting.Read("FrmSettingDimLineCbx2", "Нет");
            if (DimLineCbx2Value == "Да") this.DimLineCbx2.Checked = true; else this.DimLineCbx2.Checked = false;

            //---------------"FrmSettingFinishingtb3cbx1"
            string tb3cbx1Value = setting.Read("FrmSettingFinishingtb3cbx1", "");
            this.tb3cbx1.Text = tb3cbx1Value;

            //---------------"FrmSettingFinishingtb3cbx2"
            string tb3cbx2Value = setting.Read("FrmSettingFinishingtb3cbx2", "");
            this.tb3cbx2.Text = tb3cbx2Value;

            //---------------"FrmSettingFinishingtb3cbx3"
            string tb3cbx3Value = setting.Read("FrmSettingFinishingtb3cbx3", "");
            this.tb3cbx3.Text = tb3cbx3Value;

            // Room parameters are gathered by kind (length, area, integer) and sorted
            // alphabetically. Each combo then gets the list that matches the kind of value it
            // should point to.
            List<string> ParListForRoom = GetParameters.GetLengthParam(doc, BuiltInCategory.OST_Rooms);
            ParListForRoom.Sort();
            List<string> ParListForAreaRoom = GetParameters.GetAreaParam(doc, BuiltInCategory.OST_Rooms);
            ParListForAreaRoom.Sort();
            List<string> ParListForintRoom = GetParameters.GetIntegerParam(doc, BuiltInCategory.OST_Rooms);
            ParListForintRoom.Sort();


            // tb3cbx1 and tb3cbx3 list the sampled room's string parameters, while tb3cbx2 lists
            // room length parameters.
            this.tb3cbx1.Items.AddRange(ParForElementsFromRooms.ToArray());
            this.tb3cbx2.Items.AddRange(ParListForRoom.ToArray());
            this.tb3cbx3.Items.AddRange(ParForElementsFromRooms.ToArray());

            //--------- "FrmSettingFinishingchbxPlintus" ---------------------     
            string chbxPlintusValue = setting.Read("FrmSettingFinishingchbxPlintus", "Да");
            if (chbxPlintusValue == "Да")
                this.chbxPlintus.Checked = true;
            else
                this.chbxPlintus.Checked = false;

            //---------------"FrmSettingtb4cbx1"
            string tb4cbx1Value = setting.Read("FrmSettingtb4cbx1", "");
            this.tb4cbx1.Text = tb4cbx1Value;

            //---------------"FrmSettingtb4cbx2"
            string tb4cbx2Value = setting.Read("FrmSettingtb4cbx2", "");
            this.tb4cbx2.Text = tb4cbx2Value;

            //---------------"FrmSettingtb4cbx3"
            string tb4cbx3Value = setting.Read("FrmSettingtb4cbx3", "");
            this.tb4cbx3.Text = tb4cbx3Value;

            //---------------"FrmSettingtb4cbx4"
            string tb4cbx4Value = setting.Read("FrmSettingtb4cbx4", "");
            this.tb4cbx4.Text = tb4cbx4Value;

            //---------------"FrmSettingtb4cbx5"
            string tb4cbx5Value = setting.Read("FrmSettingtb4cbx5", "");
            this.tb4cbx5.Text = tb4cbx5Value;

            //---------------"FrmSettingtb4cbx6"
            string tb4cbx6Value = setting.Read("FrmSettingtb4cbx6", "");
            this.tb4cbx6.Text = tb4cbx6Value;

            //---------------"FrmSettingtb4cbx7"
            string tb4cbx7Value = setting.Read("FrmSettingtb4cbx7", "");
            this.tb4cbx7.Text = tb4cbx7Value;

            //---------------"FrmSettingtb4cbx8"
            string tb4cbx8Value = setting.Read("FrmSettingtb4cbx8", "");
            this.tb4cbx8.Text = tb4cbx8Value;

            // tb4cbx1 takes string parameters, tb4cbx4 and tb4cbx8 take integer parameters, and
            // the rest take area parameters.
            this.tb4cbx1.Items.AddRange(ParForElementsFromRooms.ToArray());
            this.tb4cbx2.Items.AddRange(ParListForAreaRoom.ToArray());
            this.tb4cbx3.Items.AddRange(ParListForAreaRoom.ToArray());
            this.tb4cbx4.Items.AddRange(ParListForintRoom.ToArray());
            this.tb4cbx5.Items.AddRange(ParListForAreaRoom.ToArray());
            this.tb4cbx6.Items.AddRange(ParListForAreaRoom.ToArray());
            this.tb4cbx7.Items.AddRange(ParListForAreaRoom.ToArray());
            this.tb4cbx8.Items.AddRange(ParListForintRoom.ToArray());
            //--------- "FrmSettingchbxSetParametersDorriTiaFlats" 
            string chbxSetParametersDorriTiaFlatsValue = setting.Read("FrmSettingchbxSetParametersDorriTiaFlats", "");
            // When the saved value is "Да", the box is ticked and LoadMarksFlats is shown.
            // Otherwise both are left as the designer set them. The change handler is attached
            // afterwards, so this restore does not run it.
            if (chbxSetParametersDorriTiaFlatsValue == "Да")
            {
                this.chbxSetParametersDorriTiaFlats.Checked = true;
                this.LoadMarksFlats.Visible = true;
            }
            this.chbxSetParametersDorriTiaFlats.CheckedChanged += new EventHandler(this.chbxSetParametersDorriTiaFlats_CheckedChanged);

            string chbxSetParametersDorriTiaLintelsValue = setting.Read("FrmSettingchbxSetParametersDorriTiaLintels", "Нет");
            if (chbxSetParametersDorriTiaLintelsValue == "Да")
                this.chbxSetParametersDorriTiaLintels.Checked = true;
            else
                this.chbxSetParametersDorriTiaLintels.Checked = false;

            List<string> ParByStrED = new List<string>();
            List<string> ParByDiunED = new List<string>();
            List<string> ParByIntED = new List<string>();
            // Each shared parameter is compared with three data types: plain text, length and
            // number. It lands in at most one list, and parameters of any other type are left out
            // of all three.
            foreach (var it in AllSharedParametrs)
            {
                if (it.GetDataType() == SpecTypeId.String.Text)
                {
                    ParByStrED.Add(it.Name);
                }
                if (it.GetDataType() == SpecTypeId.Length)
                {
                    ParByDiunED.Add(it.Name);
                }
                if (it.GetDataType() == SpecTypeId.Number) ParByIntED.Add(it.Name);
            }
            ParByStrED.Sort();
            ParByDiunED.Sort();
            ParByIntED.Sort();
            // Text-type names go to the position, name, designation, unit, short name and group
            // combos. Length names go to the length combo, and number-type names go to the weight
            // and count combos.
            this.cbxLintelPos.Items.AddRange(ParByStrED.ToArray());
            this.cbxLintelName.Items.AddRange(ParByStrED.ToArray());
            this.cbxLintelOboz.Items.AddRange(ParByStrED.ToArray());
            this.cbxLintelLength.Items.AddRange(ParByDiunED.ToArray());
            this.cbxLintelWeight.Items.AddRange(ParByIntED.ToArray());
            this.cbxLintelEdIzm.Items.AddRange(ParByStrED.ToArray());
            this.cbxLintelShortName.Items.AddRange(ParByStrED.ToArray());
            this.cbxLintelCount.Items.AddRange(ParByIntED.ToArray());
            this.cbxLintelGroup.Items.AddRange(ParByStrED.ToArray());

            // Several lintel keys use a tp5cbx numbering rather than the control name, while count
            // and group use their own names. The keys are read exactly as written.
            string cbxLintelPosValue = setting.Read("FrmSettingtp5cbx1", "");
            this.cbxLintelPos.Text = cbxLintelPosValue;

            string cbxLintelNameValue = setting.Read("FrmSettingtp5cbx2", "");
            this.cbxLintelName.Text = cbxLintelNameValue;

            string cbxLintelObozValue = setting.Read("FrmSettingtp5cbx3", "");
            this.cbxLintelOboz.Text = cbxLintelObozValue;

            string cbxLintelLengthValue = setting.Read("FrmSettingtp5cbx4", "");
            this.cbxLintelLength.Text = cbxLintelLengthValue;

            string cbxLintelWeightValue = setting.Read("FrmSettingtp5cbx5", "");
            this.cbxLintelWeight.Text = cbxLintelWeightValue;

            string cbxLintelEdIzmValue = setting.Read("FrmSettingtp5cbx6", "");
            this.cbxLintelEdIzm.Text = cbxLintelEdIzmValue;

            string cbxLintelShortNameValue = setting.Read("FrmSettingtp5cbx7", "");
            this.cbxLintelShortName.Text = cbxLintelShortNameValue;

            string cbxLintelCountValue = setting.Read("FrmSettingcbxLintelCount", "");
            this.cbxLintelCount.Text = cbxLintelCountValue;

            string cbxLintelGroupValue = setting.Read("FrmSettingcbxLintelGroup", "");
            this.cbxLintelGroup.Text = cbxLintelGroupValue;
            // As with the other two checkboxes, the lintel handler is attached only after its
            // saved state has been applied.
            this.chbxSetParametersDorriTiaLintels.CheckedChanged += new EventHandler(this.chbxSetParametersDorriTiaLintels_CheckedChanged);

            // Only these two exact message values change the colours. For "Список помещений",
            // groupBox3 is reset as well. Any other message leaves the designer colours in place.
            if (message == "Номера помещений")
            {
                groupBox1.BackColor = SystemColors.Control;
                groupBox2.BackColor = SystemColors.Control;
                groupBox4.BackColor = SystemColors.Control;
            }
            if (message == "Список помещений")
            {
                groupBox1.BackColor = SystemColors.Control;
                groupBox2.BackColor = SystemColors.Control;
                groupBox4.BackColor = SystemColors.Control;
                groupBox3.BackColor = SystemColors.Control;
            }

            //--------- "tb7cbx1" ---------------------
            string tb7cbx1Value = setting.Read("FrmSettingFinishingtb7cbx1", "");
            this.tb7cbx1.Text = tb7cbx1Value;

            //--------- "tb7cbx2" ---------------------
            string tb7cbx2Value = setting.Read("FrmSettingFinishingtb7cbx2", "");
            this.tb7cbx2.Text = tb7cbx2Value;

            //--------- "tb7cbx3" ---------------------
            string tb7cbx3Value = setting.Read("FrmSettingFinishingtb7cbx3", "");
            this.tb7cbx3.Text = tb7cbx3Value;

            //--------- "tb7cbx4" ---------------------
            string tb7cbx4Value = setting.Read("FrmSettingFinishingtb7cbx4", "");
            this.tb7cbx4.Text = tb7cbx4Value;

            //--------- "tb7cbx5" ---------------------
            string tb7cbx5Value = setting.Read("FrmSettingFinishingtb7cbx5", "");
            this.tb7cbx5.Text = tb7cbx5Value;

            //--------- "tb7cbx6" ---------------------
            string tb7cbx6Value = setting.Read("FrmSettingFinishingtb7cbx6", "");
            this.tb7cbx6.Text = tb7cbx6Value;

            // Five of these six combos list room string parameters, but tb7cbx6 lists the wall,
            // floor and ceiling parameters.
            this.tb7cbx1.Items.AddRange(ParForElementsFromRooms.ToArray());
            this.tb7cbx2.Items.AddRange(ParForElementsFromRooms.ToArray());
            this.tb7cbx3.Items.AddRange(ParForElementsFromRooms.ToArray());
            this.tb7cbx4.Items.AddRange(ParForElementsFromRooms.ToArray());
            this.tb7cbx5.Items.AddRange(ParForElementsFromRooms.ToArray());
            this.tb7cbx6.Items.AddRange(ParWall.ToArray());


            //--------- "tb7chbxFloors" ---------------------     
            string tb7chbxFloorsValue = setting.Read("FrmSettingFinishingtb7chbxFloors", "Нет");
            // Besides ticking the box, this directly enables or disables tb7cbx7, tb7cbx8 and
            // their labels. Because the handler from the top of the constructor is already
            // attached, a change here also runs SetEnableAndVisibleForFinishing.
            if (tb7chbxFloorsValue == "Да")
            {
                this.tb7chbxFloors.Checked = true;
                this.tb7cbx7.Enabled = true;
                this.tb7cbx8.Enabled = true;
                this.label37.Enabled = true;
                this.label36.Enabled = true;
            }
            else
            {
                this.tb7chbxFloors.Checked = false;
                this.tb7cbx7.Enabled = false;
                this.tb7cbx8.Enabled = false;
                this.label37.Enabled = false;
                this.label36.Enabled = false;
            }

            // Items are added here, after the enable state is set and before the saved text is
            // applied.
            this.tb7cbx7.Items.AddRange(ParForElementsFromRooms.ToArray());
            this.tb7cbx8.Items.AddRange(ParForElementsFromRooms.ToArray());

            //--------- "tb7cbx7" ---------------------
            string tb7cbx7Value = setting.Read("FrmSettingFinishingtb7cbx7", "");
            this.tb7cbx7.Text = tb7cbx7Value;

            //--------- "tb7cbx8" ---------------------
            string tb7cbx8Value = setting.Read("FrmSettingFinishingtb7cbx8", "");
            this.tb7cbx8.Text = tb7cbx8Value;

            //--------- "tb7chbxSeparateWallsFinishing" ---------------------     
            string tb7chbxSeparateWallsFinishingValue = setting.Read("FrmSettingFinishingtb7chbxSeparateWallsFinishing", "Нет");
            if (tb7chbxSeparateWallsFinishingValue == "Да")
                this.tb7chbxSeparateWallsFinishing.Checked = true;
            else
                this.tb7chbxSeparateWallsFinishing.Checked = false;

            //--------- "tb7chbxSeparateCeilingFinishing" ---------------------     
            string tb7chbxSeparateCeilingFinishingValue = setting.Read("FrmSettingFinishingtb7tb7chbxSeparateCeilingFinishing", "Нет");
            if (tb7chbxSeparateCeilingFinishingValue == "Да")
                this.tb7chbxSeparateCeilingFinishing.Checked = true;
            else
                this.tb7chbxSeparateCeilingFinishing.Checked = false;

            //--------- "tb7chbxSeparateFloorFinishing" ---------------------     
            string tb7chbxSeparateFloorFinishingValue = setting.Read("FrmSettingFinishingtb7chbxSeparateFloorFinishing", "Нет");
            if (tb7chbxSeparateFloorFinishingValue == "Да")
                this.tb7chbxSeparateFloorFinishing.Checked = true;
            else
                this.tb7chbxSeparateFloorFinishing.Checked = false;

            //--------- "tb7chbxColumnFinishing" ---------------------     
            string tb7chbxColumnFinishingValue = setting.Read("FrmSettingFinishingtb7chbxColumnFinishing", "Нет");
            if (tb7chbxColumnFinishingValue == "Да")
                this.tb7chbxColumnFinishing.Checked = true;
            else
                this.tb7chbxColumnFinishing.Checked = false;

            //--------- "tb7chbxUnCeilingFinishing" ---------------------     
            string tb7chbxUnCeilingFinishingValue = setting.Read("FrmSettingFinishingtb7chbxUnCeilingFinishing", "Нет");
            if (tb7chbxUnCeilingFinishingValue == "Да")
                this.tb7chbxUnCeilingFinishing.Checked = true;
            else
                this.tb7chbxUnCeilingFinishing.Checked = false;

            //-----------Видимость параметров---------------------------
            //--------- "VisClearWall" ---------------------   
            string VisClearWallValue = setting.Read("FrmSettingFinishingVisClearWall", "Да");
            if (VisClearWallValue == "Да")
                this.VisClearWall.Checked = true;
            else
                this.VisClearWall.Checked = false;

            //--------- "VisNotClearWall" ---------------------     
            string VisNotClearWallValue = setting.Read("FrmSettingFinishingVisNotClearWall", "Да");
            if (VisNotClearWallValue == "Да")
                this.VisNotClearWall.Checked = true;
            else
                this.VisNotClearWall.Checked = false;

            //--------- "VisClearCeiling" ---------------------     
            string VisClearCeilingValue = setting.Read("FrmSettingFinishingVisClearCeiling", "Да");
            if (VisClearCeilingValue == "Да")
                this.VisClearCeiling.Checked = true;
            else
                this.VisClearCeiling.Checked = false;

            //--------- "VisNotClearCeiling" ---------------------     
            string VisNotClearCeilingValue = setting.Read("FrmSettingFinishingVisNotClearCeiling", "Да");
            if (VisNotClearCeilingValue == "Да")
                this.VisNotClearCeiling.Checked = true;
            else
                this.VisNotClearCeiling.Checked = false;

            //--------- "VisClearFloor" ---------------------     
            string VisClearFloorValue = setting.Read("FrmSettingFinishingVisClearFloor", "Да");
            if (VisClearFloorValue == "Да")
                this.VisClearFloor.Checked = true;
            else
                this.VisClearFloor.Checked = false;

            //--------- "VisNotClearFloor" ---------------------     
            string VisNotClearFloorValue = setting.Read("FrmSettingFinishingVisNotClearFloor", "Да");
            if (VisNotClearFloorValue == "Да")
                this.VisNotClearFloor.Checked = true;
            else
                this.VisNotClearFloor.Checked = false;

            //--------- "tb7chbxWalls" ---------------------     
            string tb7chbxWallsValue = setting.Read("FrmSettingFinishingtb7chbxWalls", "Да");
            if (tb7chbxWallsValue == "Да")
                this.tb7chbxWalls.Checked = true;
            else
                this.tb7chbxWalls.Checked = false;

            //--------- "tb7chbxCeilings" ---------------------     
            string tb7chbxCeilingsValue = setting.Read("FrmSettingFinishingtb7chbxCeilings", "Да");
            if (tb7chbxCeilingsValue == "Да")
                this.tb7chbxCeilings.Checked = true;
            else
                this.tb7chbxCeilings.Checked = false;

            // Called once after all finishing checkboxes are restored. CheckedChanged fires only
            // when a value actually changes, so boxes loaded with their designer default would
            // otherwise never trigger the update.
            SetEnableAndVisibleForFinishing();

            //--------- "tb7cbxDescriptionClearFinishingWalls" ---------------------
            this.tb7cbxDescriptionClearFinishingWalls.Items.AddRange(ParWall.ToArray());
            this.tb7cbxDescriptionClearFinishingCeilings.Items.AddRange(ParWall.ToArray());
            string tb7cbxDescriptionClearFinishingWallsValue = setting.Read("FrmSettingFinishingtb7cbxDescriptionClearFinishingWalls", "");
            this.tb7cbxDescriptionClearFinishingWalls.Text = tb7cbxDescriptionClearFinishingWallsValue;

            string tb7cbxDescriptionClearFinishingCeilingsValue = setting.Read("FrmSettingFinishingtb7cbxDescriptionClearFinishingCeilings", "");
            this.tb7cbxDescriptionClearFinishingCeilings.Text = tb7cbxDescriptionClearFinishingCeilingsValue;

            //--------- "tb7WallClearArea" ---------------------
            this.tb7WallClearArea.Items.AddRange(ParForElementsFromRooms.ToArray());
            this.tb7WallClearDesc.Items.AddRange(ParForElementsFromRooms.ToArray());
            this.tb7WallNotClearArea.Items.AddRange(ParForElementsFromRooms.ToArray());
            this.tb7WallNotClearDesc.Items.AddRange(ParForElementsFromRooms.ToArray());
            this.tb7CeilingClearArea.Items.AddRange(ParForElementsFromRooms.ToArray());
            this.tb7CeilingClearDesc.Items.AddRange(ParForElementsFromRooms.ToArray());
            this.tb7CeilingNotClearArea.Items.AddRange(ParForElementsFromRooms.ToArray());
            this.tb7CeilingNotClearDesc.Items.AddRange(ParForElementsFromRooms.ToArray());
            this.tb7FloorClearArea.Items.AddRange(ParForElementsFromRooms.ToArray());
            this.tb7FloorClearDesc.Items.AddRange(ParForElementsFromRooms.ToArray());
            this.tb7FloorNotClearArea.Items.AddRange(ParForElementsFromRooms.ToArray());
            this.tb7FloorNotClearDesc.Items.AddRange(ParForElementsFromRooms.ToArray());

            string tb7WallClearAreaValue = setting.Read("FrmSettingFinishingtb7WallClearArea", "");
            this.tb7WallClearArea.Text = tb7WallClearAreaValue;

            string tb7WallClearDescValue = setting.Read("FrmSettingFinishingtb7WallClearDesc", "");
            this.tb7WallClearDesc.Text = tb7WallClearDescValue;

            string tb7WallNotClearAreaValue = setting.Read("FrmSettingFinishingtb7WallNotClearArea", "");
            this.tb7WallNotClearArea.Text = tb7WallNotClearAreaValue;

            string tb7WallNotClearDescValue = setting.Read("FrmSettingFinishingtb7WallNotClearDesc", "");
            this.tb7WallNotClearDesc.Text = tb7WallNotClearDescValue;

            string tb7CeilingClearAreaValue = setting.Read("FrmSettingFinishingtb7CeilingClearArea", "");
            this.tb7CeilingClearArea.Text = tb7CeilingClearAreaValue;

            string tb7CeilingClearDescValue = setting.Read("FrmSettingFinishingtb7CeilingClearDesc", "");
            this.tb7CeilingClearDesc.Text = tb7CeilingClearDescValue;

            string tb7CeilingNotClearAreaValue = setting.Read("FrmSettingFinishingtb7CeilingNotClearArea", "");
            this.tb7CeilingNotClearArea.Text = tb7CeilingNotClearAreaValue;

            string tb7CeilingNotClearDescValue = setting.Read("FrmSettingFinishingtb7CeilingNotClearDescc", "");
            this.tb7CeilingNotClearDesc.Text = tb7CeilingNotClearDescValue;

            string tb7FloorClearAreaValue = setting.Read("FrmSettingFinishingtb7FloorClearArea", "");
            this.tb7FloorClearArea.Text = tb7FloorClearAreaValue;

            string tb7FloorClearDescValue = setting.Read("FrmSettingFinishingtb7FloorClearDesc", "");
            this.tb7FloorClearDesc.Text = tb7FloorClearDescValue;

            string tb7FloorNotClearAreaValue = setting.Read("FrmSettingFinishingtb7FloorNotClearArea", "");
            this.tb7FloorNotClearArea.Text = tb7FloorNotClearAreaValue;

            string tb7FloorNotClearDescValue = setting.Read("FrmSettingFinishingtb7FloorNotClearDescc", "");
            this.tb7FloorNotClearDesc.Text = tb7FloorNotClearDescValue;

            string tb7ColumnsAreaValue = setting.Read("FrmSettingFinishingtb7ColumnsArea", "");
            this.tb7ColumnsArea.Text = tb7ColumnsAreaValue;

            string tb7ColumnDescValue = setting.Read("FrmSettingFinishingtb7ColumnDesc", "");
            this.tb7ColumnDesc.Text = tb7ColumnDescValue;

            string tb7UnCeilingAreaValue = setting.Read("FrmSettingFinishingtb7UnCeilingArea", "");
            this.tb7UnCeilingArea.Text = tb7UnCeilingAreaValue;

            string tb7UnCeilingDescValue = setting.Read("FrmSettingFinishingtb7UnCeilingDesc", "");
            this.tb7UnCeilingDesc.Text = tb7UnCeilingDescValue;

            this.tb7ColumnsArea.Items.AddRange(ParForElementsFromRooms.ToArray());
            this.tb7ColumnDesc.Items.AddRange(ParForElementsFromRooms.ToArray());
            this.tb7UnCeilingArea.Items.AddRange(ParForElementsFromRooms.ToArray());
            this.tb7UnCeilingDesc.Items.AddRange(ParForElementsFromRooms.ToArray());

            // "tbxWightDesc"
            string tbxWightDescValue = setting.Read("FrmSettingFinishingtbxWightDesc", "100");
            this.tbxWightDesc.Text = tbxWightDescValue;

            // "tbxWightArea"
            string tbxWightAreaValue = setting.Read("FrmSettingFinishingtbxWightArea", "30");
            this.tbxWightArea.Text = tbxWightAreaValue;


            // название языков из ComboBox cbxLan
            var langItems = new List<string> { "English", "Español", "Русский" };

            this.cbxLan.Items.AddRange(langItems.ToArray());

            // установка языка приложения
            string appLan = new HT().GetLan();
            if (appLan == "RU")
                this.cbxLan.Text = "Русский";
            if (appLan == "EN")
                this.cbxLan.Text = "English";
            if (appLan == "SP")
                this.cbxLan.Text = "Español";

        }
    }
}
