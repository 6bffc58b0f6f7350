/*
 * Shows a Revit dialog for choosing a steel or rebar lintel style and, once confirmed, places one
 * lintel family instance for each element in ListFamIns, sized from that opening or wall. The
 * constructor fills the combo boxes and restores every control from GARDELIX.Config, and closing
 * the form writes the same keys back. Clicking btnOk first checks that the lintel parameter
 * settings stored by FrmArchSetting are filled in, then obtains a lintel FamilySymbol. Inside one
 * transaction, CreateLintelByElement positions each instance, and FillParameter switches the
 * family's style flags and writes sizes converted from millimetres to feet. EnableControls keeps
 * only the inputs that matter for the chosen style editable.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;
using static BriraRel.UpdateLintels;

namespace BriraRel
{
    /// <summary>
    /// Dialog that places lintel family instances over the elements in ListFamIns. It keeps its
    /// choices in GARDELIX.Config between runs, storing the text the controls show and checkboxes as
    /// "Да" or "Нет".
    /// </summary>
    public class FrmSteelLintels : BimForm
    {
        private UIDocument _uidoc;
        private Document _doc;
        private FrmArchSetting f2;
        /// <summary>
        /// Elements that receive lintels, given to the constructor; it is also the source of the
        /// length parameter names listed in the width and height combo boxes.
        /// </summary>
        private List<Element> ListFamIns;
        /// <summary>
        /// These four setting names are read from the configuration in btnOk_Click and passed to
        /// FillParameter for every new lintel.
        /// </summary>
        private string parameterName;
        private string parameterOboz;
        private string parameterDlina;
        private string parameterWeight;
        private System.Windows.Forms.Label lbl1;
        public System.Windows.Forms.ComboBox cbxSelectType;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.ComboBox cbxTypeAngle;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.ComboBox cbxShvellerType;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.ComboBox cbxAngleSupport;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.TextBox tbx1;
        private System.Windows.Forms.Label label6;
        public System.Windows.Forms.TextBox tbx2;
        public System.Windows.Forms.CheckedListBox clb1;
        public System.Windows.Forms.ComboBox cbxdiameterRebar;
        private System.Windows.Forms.Label label7;
        public System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Label label9;
        public System.Windows.Forms.ComboBox cbxWidthHole;
        public System.Windows.Forms.ComboBox cbxHeightHole;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        public System.Windows.Forms.TextBox tbx4;
        private System.Windows.Forms.Button btnYouTube;
        private System.Windows.Forms.Button btnGuide;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label8;
        public System.Windows.Forms.TextBox tbxStepRebar;
        public System.Windows.Forms.TextBox tbxCountRebar;
        public System.Windows.Forms.TextBox tbxHeightCPRLintel;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.GroupBox gbReinforcement;
        private System.Windows.Forms.CheckBox chbxCPR;
        private System.Windows.Forms.CheckBox chbxCheckMovings;
        /// <summary>
        /// Language code filled by btnOk_Click before any lintel is created; every
        /// LintelLangHelp.GetNamePar lookup uses it, so it must be set before CreateLintelByElement
        /// runs.
        /// </summary>
        public string lang = "";
        /// <summary>
        /// Name shared by the help button handlers to pick the video link and the instruction page.
        /// </summary>
        private string namePlug = "Перемычки";
        /// <summary>
        /// Выбор типа перемычки
        /// </summary>
        private FamilySymbol LintelType = null;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Builds the controls, wires the handlers, fills the item lists and only then restores
        /// saved values, because a saved text can only select an item that is already in a combo
        /// box.
        /// </summary>
        public FrmSteelLintels(Document doc, UIDocument uidoc, List<Element> _ListFamIns)
        {
            InitializeComponent();
            _doc = doc;
            // Key presses on the form are forwarded to a shared helper together with the form
            // itself.
            KeyDown += (sender, e) => HelpForms.Form1_KeyDown(e, this);
            btnYouTube.Click += (sender, e) => HelpForms.btnYouTube_Click(HelpYouTubeVideos.GetLink(namePlug, 1));
            btnYouTube.MouseEnter += (sender, e) => HelpForms.btnYouTube_MouseEnter(namePlug, btnYouTube);
            btnYouTube.MouseLeave += HelpForms.btnYouTube_MouseLeave;
            btnYouTube.Image = new Bitmap(Properties.Resources.YouTube_Серый);
            btnGuide.MouseEnter += HelpForms.btnGuide_MouseEnter;
            btnGuide.MouseLeave += HelpForms.btnGuide_MouseLeave;
            btnGuide.Click += (sender, e) => HelpForms.OpenInstruction(namePlug);
            btnGuide.Image = new Bitmap(Properties.Resources.BS_info_grey_24);
            // Every control that changes which inputs apply re-runs EnableControls, so the enabled
            // state follows the user's choices as they make them.
            cbxSelectType.SelectedIndexChanged += (sender, e) => EnableControls();
            cbxWidthHole.SelectedIndexChanged += (sender, e) => EnableControls();
            cbxHeightHole.SelectedIndexChanged += (sender, e) => EnableControls();
            chbxCPR.CheckedChanged += (sender, e) => EnableControls();
            clb1.SelectedIndexChanged += (sender, e) => EnableControls();
            // The form is translated here and the items below pass through TR.GT, so the
            // comparisons in EnableControls and FillParameter, which use TR.GT of the same Russian
            // strings, match whatever language is active.
            Location = HelpForms.Position(); TR.TranslateForm(this);
            cbxSelectType.Items.AddRange(new object[]
    {TR.GT("Одинарный уголок"),
    TR.GT("Два уголка с перемычками"),
    TR.GT("Два уголка без перемычек"),
    TR.GT("Два уголка встык"),
    TR.GT("Швеллер"),
    TR.GT("Арматура"),
    TR.GT("Два швеллера с пластинами")});
            clb1.Items.AddRange(new object[] {
            TR.GT("Опорный уголок слева"),
            TR.GT("Опорный уголок справа")});
            ListFamIns = _ListFamIns;
            _uidoc = uidoc;
            var file = new GARDELIX.Config("");
            cbxTypeAngle.Items.AddRange(LintelLangHelp.TypeAngle.ToArray());
            cbxAngleSupport.Items.AddRange(LintelLangHelp.TypeAngle.ToArray());
            cbxShvellerType.Items.AddRange(LintelLangHelp.TypeShveller.ToArray());
            // A support item counts as checked when its stored value equals the item's own text.
            // FrmLintels_FormClosed stores the item text for checked items and "Нет" for the rest,
            // so any other stored value leaves the item unchecked.
            for (var i = 0; i < clb1.Items.Count; i++)
            {
                object o = clb1.Items[i];
                if (o.ToString() == file.Read("FrmFrmLintels" + o, "Нет"))
                    clb1.SetItemChecked(i, true);
            }

            // Text boxes get their saved strings verbatim with no number check, so a bad value
            // only shows up when FillParameter or CreateLintelByElement converts it.
            var txt1 = file.Read("FrmLintelstxt1", "250");
            tbx1.Text = txt1;
            var txt2 = file.Read("FrmLintelstxt2", "250");
            tbx2.Text = txt2;
            var txt3 = file.Read("FrmLintelstxt3", "2");
            tbxCountRebar.Text = txt3;
            var txt4 = file.Read("FrmLintelstxt4", "250");
            tbx4.Text = txt4;

            // The saved type is used only if it matches one of the items. Text that matches no
            // current item, such as one saved while a different translation was active, falls back
            // to the first item.
            var cbx1 = file.Read("FrmLintelscbx1", TR.GT("Арматура"));
            if (cbxSelectType.Items.Cast<string>().ToList().Contains(cbx1))
                cbxSelectType.Text = cbx1;
            else
                cbxSelectType.Text = (cbxSelectType.Items.Cast<string>().ToList()).First();

            var cbx2 = file.Read("FrmLintelscbx2", "65х50х5");
            cbxTypeAngle.Text = cbx2;
            var cbx3 = file.Read("FrmLintelscbx3", "14П");
            cbxShvellerType.Text = cbx3;
            var  cbx4 = file.Read("FrmLintelscbx4", "65х50х5");
            cbxAngleSupport.Text = cbx4;
            var  cbx5 = file.Read("FrmLintelscbx5", "6");
            cbxdiameterRebar.Text = cbx5;
            tbxStepRebar.Text = file.Read("FrmLintelstbxStepReinforcement", "50");

            // Names of length-typed parameters found on the elements are offered for both the
            // opening width and the opening height. Saved names are restored only if they are
            // still present, so a choice that is no longer offered leaves the box empty, which
            // btnOk_Click then treats as a missing setting.
            List<string> parametersWidthHeight = GetAnything.GetUniqParametersFromElements(ListFamIns,
                new List<string>() { SpecTypeId.Length.TypeId },
                true, true);
            cbxWidthHole.Items.AddRange(parametersWidthHeight.ToArray());
            string NewparWidth = file.Read("FrmLintelscbx6", "");
            if (cbxWidthHole.Items.Contains(NewparWidth)) cbxWidthHole.Text = NewparWidth;
            cbxHeightHole.Items.AddRange(parametersWidthHeight.ToArray());
            string NewparHeight = file.Read("FrmLintelscbx7", "");
            if(cbxHeightHole.Items.Contains(NewparHeight)) cbxHeightHole.Text = NewparHeight;

            // Checkbox states are stored as "Да" or "Нет"; any value other than "Да" reads as
            // unchecked.
            var  chbx1 = file.Read("FrmLintelschbxCPR", "Нет");
            if (chbx1 == "Да") chbxCPR.Checked = true; else chbxCPR.Checked = false;
            tbxHeightCPRLintel.Text = file.Read("FrmLintelstbxHeightCPRLintel", "50");
            var chbx2 = file.Read("FrmLintelschbxCheckMovings", "Нет");
            if (chbx2 == "Да") chbxCheckMovings.Checked = true;
            else chbxCheckMovings.Checked = false;
            HelpForms.AutoSizeCombobox(cbxSelectType);
            HelpForms.AutoSizeCombobox(cbxTypeAngle);
            HelpForms.AutoSizeCombobox(cbxShvellerType);
            HelpForms.AutoSizeCombobox(cbxAngleSupport);
            HelpForms.AutoSizeCombobox(cbxdiameterRebar);
            HelpForms.AutoSizeCombobox(cbxWidthHole);
            HelpForms.AutoSizeCombobox(cbxHeightHole);
            // Runs once more so the enabled state is right even when no restored value changed a
            // selection and no handler fired.
            EnableControls();
        }

        /// <summary>
        /// Saves every choice under the keys the constructor reads, so the next opening shows the
        /// same values; it runs on any close, including the one that follows btnOk. The window
        /// position goes under "X" and "Y".
        /// </summary>
        private void FrmLintels_FormClosed(object sender, FormClosedEventArgs e)
        {
            var file = new GARDELIX.Config("");
            file.Write("X", Location.X.ToString());
            file.Write("Y", Location.Y.ToString());
            var checkedItems = clb1.CheckedItems;
            for (var i = 0; i < clb1.Items.Count; i++)
            {
                object o = clb1.Items[i];
                if (checkedItems.Contains(o))
                    file.Write("FrmFrmLintels" + o, o.ToString());
                else
                    file.Write("FrmFrmLintels" + o, "Нет");
            }
            file.Write("FrmLintelstxt1", tbx1.Text);
            file.Write("FrmLintelstxt2", tbx2.Text);
            file.Write("FrmLintelstxt3", tbxCountRebar.Text);
            file.Write("FrmLintelstxt4", tbx4.Text);
            file.Write("FrmLintelscbx1", cbxSelectType.Text);
            file.Write("FrmLintelscbx2", cbxTypeAngle.Text);
            file.Write("FrmLintelscbx3", cbxShvellerType.Text);
            file.Write("FrmLintelscbx4", cbxAngleSupport.Text);
            file.Write("FrmLintelscbx5", cbxdiameterRebar.Text);
            file.Write("FrmLintelscbx6", cbxWidthHole.Text);
            file.Write("FrmLintelscbx7", cbxHeightHole.Text);
            file.Write("FrmLintelstbxStepReinforcement", tbxStepRebar.Text);
            if (chbxCPR.Checked) file.Write("FrmLintelschbxCPR", "Да"); else file.Write("FrmLintelschbxCPR", "Нет");
            file.Write("FrmLintelstbxHeightCPRLintel", tbxHeightCPRLintel.Text);
            if(chbxCheckMovings.Checked) file.Write("FrmLintelschbxCheckMovings", "Да"); else file.Write("FrmLintelschbxCheckMovings", "Нет");
        }
        /// <summary>
        /// Each branch handles a group of cbxSelectType texts, and the groups do not overlap; a
        /// type text that matches none of them leaves the enabled states as they were. The
        /// support-angle combo is enabled only while at least one support item is checked.
        /// </summary>
        private void EnableControls()
        {
            if (cbxSelectType.Text == TR.GT("Одинарный уголок") || cbxSelectType.Text == TR.GT("Два уголка с перемычками") ||
                cbxSelectType.Text == TR.GT("Два уголка без перемычек") || cbxSelectType.Text == TR.GT("Два уголка встык"))
            {
                cbxTypeAngle.Enabled = true;
                cbxShvellerType.Enabled = false;
                tbxStepRebar.Enabled = false;
                // Disabling the group box makes every rebar input inside it, including the CPR
                // height box, unavailable whatever their own Enabled values are.
                gbReinforcement.Enabled = false;
            }

            if (cbxSelectType.Text == TR.GT("Швеллер") || cbxSelectType.Text == TR.GT("Два швеллера с пластинами"))
            {
                cbxTypeAngle.Enabled = false;
                cbxShvellerType.Enabled = true;
                tbxStepRebar.Enabled = false;
                gbReinforcement.Enabled = false;
            }

            if (cbxSelectType.Text == TR.GT("Арматура"))
            {
                cbxTypeAngle.Enabled = false;
                cbxShvellerType.Enabled = false;
                tbxStepRebar.Enabled = true;
                gbReinforcement.Enabled = true;
                // The CPR height is editable only when the rebar style is chosen and chbxCPR is
                // checked.
                if(chbxCPR.Checked) tbxHeightCPRLintel.Enabled = true;
                else tbxHeightCPRLintel.Enabled = false;

            }

            if (clb1.CheckedItems.Count != 0)
                cbxAngleSupport.Enabled = true;
            else cbxAngleSupport.Enabled = false;
        }

        /// <summary>
        /// Reads the lintel parameter names configured on the settings form and the hole parameters
        /// from this form. If any is empty, it shows a message, opens FrmArchSetting on tabPage5
        /// and stops without placing anything. Because btnOk has DialogResult OK, a modal instance
        /// of this form closes after the handler in either case.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // The language is read before lintels are placed because the GetNamePar calls in
            // CreateLintelByElement and FillParameter need it.
            HT langType = new HT();
            lang = langType.GetLan();
            var file = new GARDELIX.Config("");

            string cbx1 = file.Read("FrmSettingtp5cbx1", "");
            parameterName = file.Read("FrmSettingtp5cbx2", "");
            parameterOboz = file.Read("FrmSettingtp5cbx3", "");
            parameterDlina = file.Read("FrmSettingtp5cbx4", "");
            parameterWeight = file.Read("FrmSettingtp5cbx5", "");
            string parameterShirina = file.Read("FrmSettingtp5cbx6", "");
            // The hole width and height names come from this form's combo boxes; parameterShirina
            // and parameterVysota from the configuration are only checked for being non-empty.
            string parameterWidthHole = cbxWidthHole.Text;
            string parameterHeightHole = cbxHeightHole.Text;
            string parameterVysota = file.Read("FrmSettingtp5cbx7", "");
            string Consider = file.Read("FrmSettingcbxLintelCount", "");
            // проверяем все настроки выбранные в диалоге. Если хотябы одна не выбрана, то запускаемся заново.

            if (cbx1 == "" || parameterName == "" || parameterOboz == "" || parameterDlina == "" ||
                parameterWeight == "" || parameterShirina == "" || parameterWidthHole == "" ||
                parameterHeightHole == "" || parameterVysota == "" ||
                Consider == ""
            )
            {
                MessageBox.Show(TR.GT("Не выбраны параметры.") + TR.GT(" Выберите параметры в настройках и повторите запуск"));
                f2 = new FrmArchSetting(_doc, "");
                f2.tabControl1.SelectTab("tabPage5");
                f2.ShowDialog();
                return;
            }

            // A null symbol ends the click before any transaction is opened.
            LintelType= UpdateSteelLintel(_doc, false, false);
            if (LintelType == null) return;
            // All lintels go into one transaction and are committed together; if an exception
            // escapes while placing, the transaction is disposed without a commit and rolled back.
            using (Transaction tx = new Transaction(_doc))
            {
                tx.Start("BriraRel" + TR.GT(" Расстановка перемычек"));
                // A FamilySymbol must be active before NewFamilyInstance can place it, and
                // activating changes the document, so this step happens inside the transaction.
                LintelType.Activate();
                CreateLintelByElement(tx, parameterWidthHole, parameterHeightHole, LintelType);
                tx.Commit();
            }
        }

        /// <summary>
        /// For each element, works out the placement point, rotation, level, opening width and
        /// height, wall thickness and elevation in Revit internal feet. It then places a
        /// non-structural instance of the LintelType field and fills its parameters. If the
        /// thickness box is needed but empty, it shows a message and returns; lintels already
        /// placed by the loop stay in the open transaction, which btnOk_Click then commits.
        /// </summary>
        public void CreateLintelByElement(Transaction tx, string parameterShirina, string parameterVysota, FamilySymbol typeFamily)
        {
            //перебираем выбранные элементы и расставлем по ним перемычки
            foreach (Element el in ListFamIns)
            {
                var locationPoint = new XYZ();
                var rotation = 0.0;
                Level level = null;
                // Defaults used when the element provides nothing: 1000 mm and 2100 mm converted
                // at 304.8 mm per foot, about 3.281 ft and 6.890 ft.
                var width = 1000 / 304.8;
                var height = 2100 / 304.8;
                // Thickness placeholder; the host wall's width or the thickness box always
                // replaces it below before the lintel is sized.
                var bottomOffset = 0.6561679790026247;
                // Elevation stays 0 for elements that are neither walls nor family instances with
                // a sill height.
                var topOffset = 0.0;
                if (el is FamilyInstance)
                {
                    var familyInstance = el as FamilyInstance;
                    // The type parameter is read after the instance parameter, so when both carry
                    // the name the type value wins.
                    if (familyInstance.GetParameters(parameterShirina).Count != 0)
                        width = familyInstance.GetParameters(parameterShirina)[0].AsDouble();
                    if (familyInstance.Symbol.GetParameters(parameterShirina).Count != 0)
                        width = familyInstance.Symbol.GetParameters(parameterShirina)[0].AsDouble();
                    if (familyInstance.GetParameters(parameterVysota).Count != 0)
                        height = familyInstance.GetParameters(parameterVysota)[0].AsDouble();
                    if (familyInstance.Symbol.GetParameters(parameterVysota).Count != 0)
                        height = familyInstance.Symbol.GetParameters(parameterVysota)[0].AsDouble();

                    // The cast expects a point-based family instance; its rotation about the
                    // vertical is reused for the lintel.
                    locationPoint = (el.Location as LocationPoint).Point;
                    rotation = (el.Location as LocationPoint).Rotation;
                    level = _doc.GetElement(el.LevelId) as Level;
                    // The sill height becomes the lintel's elevation; without that parameter the
                    // elevation stays 0.
                    if (el.get_Parameter(BuiltInParameter.INSTANCE_SILL_HEIGHT_PARAM) != null)
                        topOffset = el.get_Parameter(BuiltInParameter.INSTANCE_SILL_HEIGHT_PARAM).AsDouble();
                }

                // For a wall, the lintel takes the wall's thickness as its width, the wall's
                // unconnected height as its height and the midpoint of the wall's location line as
                // its position.
                if (el is Wall)
                {
                    var wall = (Wall)el;
                    width = wall.get_Parameter(BuiltInParameter.WALL_ATTR_WIDTH_PARAM).AsDouble();
                    height = wall.get_Parameter(BuiltInParameter.WALL_USER_HEIGHT_PARAM).AsDouble();
                    var loc = wall.Location;
                    if (loc is LocationCurve locationCurve)
                    {
                        var curve = locationCurve.Curve;
                        var p1 = curve.GetEndPoint(0);
                        var p2 = curve.GetEndPoint(1);
                        locationPoint = (p1 + p2) / 2;
                        var direction = (p2 - p1).Normalize();
                        // Angle of the wall direction in the XY plane; for example, a wall from
                        // (0,0) to (0,10) gives direction (0,1) and a rotation of π/2.
                        rotation = Math.Atan2(direction.Y, direction.X);
                    }
                    // The level comes from the wall's base constraint and the elevation from its
                    // base offset.
                    level = _doc.GetElement(wall.get_Parameter(BuiltInParameter.WALL_BASE_CONSTRAINT).AsElementId()) as Level;
                    topOffset = wall.get_Parameter(BuiltInParameter.WALL_BASE_OFFSET).AsDouble();
                }
                var wall1 = GetWall(el); //если основа перемычки не стена, то толщина берется из поля диалога
                if (wall1 != null)
                    bottomOffset = wall1.Width;
                if (wall1 == null)
                {
                    string thikness = tbx4.Text;
                    if (string.IsNullOrEmpty(thikness))
                    {
                        // An empty box returns from the whole method rather than skipping this
                        // element, so the remaining elements get no lintel.
                        MessageBox.Show(TR.GT("Не указана толщина стены. Заполните поле с толщиной стены и повторите запуск"));
                        return;
                    }
                    else bottomOffset = Convert.ToDouble(thikness) / 304.8;
                }
                // The rotation axis is a vertical line through the insertion point; its 3 ft
                // length only has to be non-zero for Line.CreateBound.
                XYZ target = new XYZ(locationPoint.X, locationPoint.Y, locationPoint.Z + 3);
                Line axis = Line.CreateBound(locationPoint, target);
                StructuralType stType = StructuralType.NonStructural;
                FamilyInstance newLintel = _doc.Create.NewFamilyInstance(locationPoint, LintelType, level, stType);
                ElementTransformUtils.RotateElement(_doc, newLintel.Id, axis, rotation);
                // "Проем_Ширина" gets the opening or wall width, "Отметка от этажа" the opening
                // height, "Ширина" the wall thickness, and the built-in elevation gets the sill
                // height or base offset. If the family lacks a resolved name, LookupParameter
                // returns null and the Set call throws.
                newLintel.LookupParameter(LintelLangHelp.GetNamePar("Проем_Ширина", lang)).Set(width);
                newLintel.LookupParameter(LintelLangHelp.GetNamePar("Отметка от этажа", lang)).Set(height);
                newLintel.LookupParameter(LintelLangHelp.GetNamePar("Ширина", lang)).Set(bottomOffset);
                newLintel.get_Parameter(BuiltInParameter.INSTANCE_ELEVATION_PARAM).Set(0 + topOffset);
                FillParameter(newLintel, parameterName, parameterOboz, parameterDlina, parameterWeight);
                // Movement tracking is set up only for family-instance hosts and only while
                // chbxCheckMovings is checked.
                if (el is FamilyInstance && chbxCheckMovings.Checked) CreateLintelIpdater(el, newLintel);
            }

        }

        /// <summary>
        /// Sets the family's style switches and dimensions to match cbxSelectType, then the support
        /// angles from clb1, and finally regenerates and recalculates the weight. Each style branch
        /// first clears the shared flags with TurnOfAllParVisible and then sets its own flags to 1.
        /// Every millimetre input is divided by 25.4 * 12 = 304.8 to get feet.
        /// </summary>
        public void FillParameter(Element newLintel, string ParName, string parOboz, string parDlina, string ParWeight)
        {
            // The regex swaps either '.' or ',' for this separator, so double.Parse, which uses
            // the current culture, reads "6.5" and "6,5" alike.
            var decSeparator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            string СмТипУголка = cbxTypeAngle.Text;
            string опТипУголка = cbxAngleSupport.Text;
            string СмТипШвеллер = cbxShvellerType.Text;
            double ПерЛево = 0, ПерПраво = 0;
            // Empty bearing lengths count as 0; a value of "250" becomes 250 / 304.8 ≈ 0.820 ft
            // when written below.
            if (!string.IsNullOrEmpty(tbx1.Text)) ПерЛево = Convert.ToDouble(tbx1.Text);
            if (!string.IsNullOrEmpty(tbx2.Text)) ПерПраво = Convert.ToDouble(tbx2.Text);

            if (cbxSelectType.Text == TR.GT("Швеллер"))
            {
                TurnOfAllParVisible(newLintel);

                newLintel.LookupParameter(LintelLangHelp.GetNamePar("Швеллер", lang)).Set(1);
                newLintel.LookupParameter(LintelLangHelp.GetNamePar("Имя номера швеллера", lang)).Set(СмТипШвеллер);
                newLintel.LookupParameter(LintelLangHelp.GetNamePar("Перемычка_Заход в стену_Лево", lang)).Set(ПерЛево / (25.4 * 12));
                newLintel.LookupParameter(LintelLangHelp.GetNamePar("Перемычка_Заход в стену_Право", lang)).Set(ПерПраво / (25.4 * 12));
            }

            if (cbxSelectType.Text == TR.GT("Два швеллера с пластинами"))
            {
                TurnOfAllParVisible(newLintel);
                newLintel.LookupParameter(LintelLangHelp.GetNamePar("Два швеллера", lang)).Set(1);
                newLintel.LookupParameter(LintelLangHelp.GetNamePar("Пластины для швеллеров", lang)).Set(1);
                newLintel.LookupParameter(LintelLangHelp.GetNamePar("Имя номера швеллера", lang)).Set(СмТипШвеллер);
                newLintel.LookupParameter(LintelLangHelp.GetNamePar("Перемычка_Заход в стену_Лево", lang)).Set(ПерЛево / (25.4 * 12));
                newLintel.LookupParameter(LintelLangHelp.GetNamePar("Перемычка_Заход в стену_Право", lang)).Set(ПерПраво / (25.4 * 12));
            }
            if (cbxSelectType.Text == TR.GT("Два уголка с перемычками"))
            {
                // An angle size is three numbers joined by 'х', like the stored default "65х50х5".
                // That default splits into "65", "50" and "5", about 0.2133, 0.1640 and 0.0164 ft.
                // Text with fewer than three parts makes the indexing throw.
                string[] s = СмТипУголка.Split('х');
                string s1 = s[0]; string s2 = s[1]; string s3 = s[2];

                TurnOfAllParVisible(newLintel);
                newLintel.LookupParameter(LintelLangHelp.GetNamePar("Уголки", lang)).Set(1);
                newLintel.LookupParameter(LintelLangHelp.GetNamePar("Пластины", lang)).Set(1);
                newLintel.LookupParameter(LintelLangHelp.GetNamePar("Перемычка_Заход в стену_Лево", lang)).Set(ПерЛево / (25.4 * 12));
                newLintel.LookupParameter(LintelLangHelp.GetNamePar("Перемычка_Заход в стену_Право", lang)).Set(ПерПраво / (25.4 * 12));
                newLintel.LookupParameter(LintelLangHelp.GetNamePar("Высота уголка", lang)).Set(
                    Convert.ToDouble(double.Parse(Regex.Replace(s1, "[.,]", decSeparator)) / (25.4 * 12)));
                newLintel.LookupParameter(LintelLangHelp.GetNamePar("Ширина уголка", lang)).Set(
                    Convert.ToDouble(double.Parse(Regex.Replace(s2, "[.,]", decSeparator)) / (25.4 * 12)));
                newLintel.LookupParameter(LintelLangHelp.GetNamePar("Толщина уголка", lang)).Set(
                    Convert.ToDouble(double.Parse(Regex.Replace(s3, "[.,]", decSeparator)) / (25.4 * 12)));
            }

            if (cbxSelectType.Text == TR.GT("Одинарный уголок"))
            {
                string[] s = СмТипУголка.Split('х');
                string s1 = s[0]; string s2 = s[1]; string s3 = s[2];
                TurnOfAllParVisible(newLintel);
                newLintel.LookupParameter(LintelLangHelp.GetNamePar("Уголок одинарный", lang)).Set(1);
                newLintel.LookupParameter(LintelLangHelp.GetNamePar("Перемычка_Заход в стену_Лево", lang)).Set(ПерЛево / (25.4 * 12));
                newLintel.LookupParameter(LintelLangHelp.GetNamePar("Перемычка_Заход в стену_Право", lang)).Set(ПерПраво / (25.4 * 12));
                newLintel.LookupParameter(LintelLangHelp.GetNamePar("Высота уголка", lang)).Set(
                    Convert.ToDouble(double.Parse(Regex.Replace(s1, "[.,]", decSeparator)) / (25.4 * 12)));
                newLintel.LookupParameter(LintelLangHelp.GetNamePar("Ширина уголка", lang)).Set(
                    Convert.ToDouble(double.Parse(Regex.Replace(s2, "[.,]", decSeparator)) / (25.4 * 12)));
                newLintel.LookupParameter(LintelLangHelp.GetNamePar("Толщина уголка", lang)).Set(
                    Convert.ToDouble(double.Parse(Regex.Replace(s3, "[.,]", decSeparator)) / (25.4 * 12)));
            }
            if (cbxSelectType.Text == TR.GT("Два уголка встык"))
            {
                string[] s = СмТипУголка.Split('х');
                string s1 = s[0]; string s2 = s[1]; string s3 = s[2];

                TurnOfAllParVisible(newLintel);
                newLintel.LookupParameter(LintelLangHelp.GetNamePar("Уголки встык", lang)).Set(1);
                newLintel.LookupParameter(LintelLangHelp.GetNamePar("Перемычка_Заход в стену_Лево", lang)).Set(ПерЛево / (25.4 * 12));
                newLintel.LookupParameter(LintelLangHelp.GetNamePar("Перемычка_Заход в стену_Право", lang)).Set(ПерПраво / (25.4 * 12));
                newLintel.LookupParameter(LintelLangHelp.GetNamePar("Высота уголка", lang)).Set(
                    Convert.ToDouble(double.Parse(Regex.Replace(s1, "[.,]", decSeparator)) / (25.4 * 12)));
                newLintel.LookupParameter(LintelLangHelp.GetNamePar("Ширина уголка", lang)).Set(
                    Convert.ToDouble(double.Parse(Regex.Replace(s2, "[.,]", decSeparator)) / (25.4 * 12)));
                newLintel.LookupParameter(LintelLangHelp.GetNamePar("Толщина уголка", lang)).Set(
                    Convert.ToDouble(double.Parse(Regex.Replace(s3, "[.,]", decSeparator)) / (25.4 * 12)));
            }

            // The support flags are not among those TurnOfAllParVisible clears, so the later "Два
            // уголка без перемычек" and "Арматура" branches keep them; left and right supports
            // share the sizes from cbxAngleSupport.
            if (clb1.CheckedItems.Contains(TR.GT("Опорный уголок слева")))
            {
                string[] s = опТипУголка.Split('х');
                string s1 = s[0]; string s2 = s[1]; string s3 = s[2];


                newLintel.LookupParameter(LintelLangHelp.GetNamePar("Уголок слева с анкерами", lang)).Set(1);
                newLintel.LookupParameter(LintelLangHelp.GetNamePar("Высота опорного уголка", lang)).Set(
                    Convert.ToDouble(double.Parse(Regex.Replace(s1, "[.,]", decSeparator)) / (25.4 * 12)));
                newLintel.LookupParameter(LintelLangHelp.GetNamePar("Ширина опорного уголка", lang)).Set(
                    Convert.ToDouble(double.Parse(Regex.Replace(s2, "[.,]", decSeparator)) / (25.4 * 12)));
                newLintel.LookupParameter(LintelLangHelp.GetNamePar("Толщина опорного уголка", lang)).Set(
                    Convert.ToDouble(double.Parse(Regex.Replace(s3, "[.,]", decSeparator)) / (25.4 * 12)));
            }

            if (clb1.CheckedItems.Contains(TR.GT("Опорный уголок справа")))
            {
                string[] s = опТипУголка.Split('х');
                string s1 = s[0]; string s2 = s[1]; string s3 = s[2];

                newLintel.LookupParameter(LintelLangHelp.GetNamePar("Уголок справа с анкерами", lang)).Set(1);
                newLintel.LookupParameter(LintelLangHelp.GetNamePar("Высота опорного уголка", lang)).Set(
                    Convert.ToDouble(double.Parse(Regex.Replace(s1, "[.,]", decSeparator)) / (25.4 * 12)));
                newLintel.LookupParameter(LintelLangHelp.GetNamePar("Ширина опорного уголка", lang)).Set(
                    Convert.ToDouble(double.Parse(Regex.Replace(s2, "[.,]", decSeparator)) / (25.4 * 12)));
                newLintel.LookupParameter(LintelLangHelp.GetNamePar("Толщина опорного уголка", lang)).Set(
                    Convert.ToDouble(double.Parse(Regex.Replace(s3, "[.,]", decSeparator)) / (25.4 * 12)));
            }
            if (cbxSelectType.Text == TR.GT("Два уголка без перемычек"))
            {
                string[] s = СмТипУголка.Split('х');
                string s1 = s[0]; string s2 = s[1]; string s3 = s[2];
                TurnOfAllParVisible(newLintel);

                newLintel.LookupParameter(LintelLangHelp.GetNamePar("Уголки", lang)).Set(1);
                newLintel.LookupParameter(LintelLangHelp.GetNamePar("Перемычка_Заход в стену_Лево", lang)).Set(ПерЛево / (25.4 * 12));
                newLintel.LookupParameter(LintelLangHelp.GetNamePar("Перемычка_Заход в стену_Право", lang)).Set(ПерПраво / (25.4 * 12));
                newLintel.LookupParameter(LintelLangHelp.GetNamePar("Высота уголка", lang)).Set(Convert.ToDouble(double.Parse(Regex.Replace(s1, "[.,]", decSeparator)) / (25.4 * 12)));
                newLintel.LookupParameter(LintelLangHelp.GetNamePar("Ширина уголка", lang)).Set(Convert.ToDouble(double.Parse(Regex.Replace(s2, "[.,]", decSeparator)) / (25.4 * 12)));
                newLintel.LookupParameter(LintelLangHelp.GetNamePar("Толщина уголка", lang)).Set(Convert.ToDouble(double.Parse(Regex.Replace(s3, "[.,]", decSeparator)) / (25.4 * 12)));
            }
            // The rebar style also writes angle dimensions from cbxTypeAngle, so that box must
            // hold a valid size even though EnableControls disables it for this style.
            if (cbxSelectType.Text == TR.GT("Арматура"))
            {
                string[] s = СмТипУголка.Split('х');
                string s1 = s[0]; string s2 = s[1]; string s3 = s[2];
                TurnOfAllParVisible(newLintel);

                newLintel.LookupParameter(LintelLangHelp.GetNamePar("Арматура", lang)).Set(1);
                newLintel.LookupParameter(LintelLangHelp.GetNamePar("Перемычка_Заход в стену_Лево", lang)).Set(ПерЛево / (25.4 * 12));
                newLintel.LookupParameter(LintelLangHelp.GetNamePar("Перемычка_Заход в стену_Право", lang)).Set(ПерПраво / (25.4 * 12));
                newLintel.LookupParameter(LintelLangHelp.GetNamePar("Высота уголка", lang)).Set(Convert.ToDouble(double.Parse(Regex.Replace(s1, "[.,]", decSeparator)) / (25.4 * 12)));
                newLintel.LookupParameter(LintelLangHelp.GetNamePar("Ширина уголка", lang)).Set(Convert.ToDouble(double.Parse(Regex.Replace(s2, "[.,]", decSeparator)) / (25.4 * 12)));
                newLintel.LookupParameter(LintelLangHelp.GetNamePar("Толщина уголка", lang)).Set(Convert.ToDouble(double.Parse(Regex.Replace(s3, "[.,]", decSeparator)) / (25.4 * 12)));
                // The diameter is in millimetres, so "12" gives 12 / 304.8 ≈ 0.0394 ft; the rebar
                // count is written as an integer.
                newLintel.LookupParameter(LintelLangHelp.GetNamePar("Диаметр арматуры", lang)).Set(Convert.ToDouble(cbxdiameterRebar.Text) / (25.4 * 12));
                newLintel.LookupParameter(LintelLangHelp.GetNamePar("Количество арматуры", lang)).Set(Convert.ToInt32(tbxCountRebar.Text));
                // The step is written only if the family has the parameter, so families without it
                // are left unchanged.
                Parameter param = newLintel.GetParameters(LintelLangHelp.GetNamePar("Шаг арматуры", lang)).FirstOrDefault(); //поиск 
                if (param != null)
                    newLintel.LookupParameter(LintelLangHelp.GetNamePar("Шаг арматуры", lang)).Set(Convert.ToDouble(tbxStepRebar.Text) / (25.4 * 12));
                if(chbxCPR.Checked)
                {
                    Parameter paramCPR = newLintel.GetParameters(LintelLangHelp.GetNamePar("ЦПР", lang)).FirstOrDefault(); //поиск 
                    if (paramCPR != null)
                        newLintel.LookupParameter(LintelLangHelp.GetNamePar("ЦПР", lang)).Set(1);

                    // A height that fails to parse leaves heightCPR at 0, and 0 skips the write,
                    // keeping the family's own value.
                    double.TryParse(tbxHeightCPRLintel.Text, out double heightCPR);
                    Parameter paramCPRH = newLintel.GetParameters(LintelLangHelp.GetNamePar("Высота ЦПР", lang)).FirstOrDefault(); //поиск 
                    if (paramCPRH != null && heightCPR != 0)
                        newLintel.LookupParameter(LintelLangHelp.GetNamePar("Высота ЦПР", lang)).Set(heightCPR/ (25.4 * 12));
                }
            }
            var newLintel1 = newLintel as FamilyInstance;
            // Regenerating first lets CalculateWeightLintel see the values just written.
            _doc.Regenerate();
            CalculateWeightLintel(newLintel1, false, _doc);
        }

        /// <summary>
        /// Sets the style flags to 0 before a branch turns its own on. The flags are split into two
        /// try blocks so that a missing parameter only skips the rest of its own group:
        /// LookupParameter returns null, Set throws, and the exception is swallowed.
        /// </summary>
        public void TurnOfAllParVisible(Element newLintel)
        {
            try
            {
                newLintel.LookupParameter(LintelLangHelp.GetNamePar("Уголки", lang)).Set(0);
                newLintel.LookupParameter(LintelLangHelp.GetNamePar("Уголок одинарный", lang)).Set(0);
                newLintel.LookupParameter(LintelLangHelp.GetNamePar("Швеллер", lang)).Set(0);
                newLintel.LookupParameter(LintelLangHelp.GetNamePar("Арматура", lang)).Set(0);
                newLintel.LookupParameter(LintelLangHelp.GetNamePar("Пластины", lang)).Set(0);
            }
            catch
            {
            }
            try
            {
                newLintel.LookupParameter(LintelLangHelp.GetNamePar("Два швеллера", lang)).Set(0);
                newLintel.LookupParameter(LintelLangHelp.GetNamePar("Пластины для швеллеров", lang)).Set(0);
                newLintel.LookupParameter(LintelLangHelp.GetNamePar("Уголки встык", lang)).Set(0);
            }
            catch
            {
            }
            // Regenerates so that the cleared flags take effect before the caller writes new
            // values.
            newLintel.Document.Regenerate();
        }

        /// <summary>
        /// Releases the designer components container when disposing, then lets the base form clean
        /// up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbl1 = new System.Windows.Forms.Label();
            this.cbxSelectType = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.clb1 = new System.Windows.Forms.CheckedListBox();
            this.cbxTypeAngle = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbxShvellerType = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cbxAngleSupport = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.tbx1 = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tbx2 = new System.Windows.Forms.TextBox();
            this.cbxdiameterRebar = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.cbxWidthHole = new System.Windows.Forms.ComboBox();
            this.cbxHeightHole = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.tbx4 = new System.Windows.Forms.TextBox();
            this.btnGuide = new System.Windows.Forms.Button();
            this.btnYouTube = new System.Windows.Forms.Button();
            this.label12 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.tbxStepRebar = new System.Windows.Forms.TextBox();
            this.tbxCountRebar = new System.Windows.Forms.TextBox();
            this.tbxHeightCPRLintel = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.gbReinforcement = new System.Windows.Forms.GroupBox();
            this.chbxCPR = new System.Windows.Forms.CheckBox();
            this.chbxCheckMovings = new System.Windows.Forms.CheckBox();
            this.gbReinforcement.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbl1
            // 
            this.lbl1.AutoSize = true;
            this.lbl1.Location = new System.Drawing.Point(13, 12);
            this.lbl1.MaximumSize = new System.Drawing.Size(150, 0);
            this.lbl1.Name = "lbl1";
            this.lbl1.Size = new System.Drawing.Size(150, 15);
            this.lbl1.TabIndex = 9;
            this.lbl1.Text = "Выберите тип перемычки";
            // 
            // cbxSelectType
            // 
            this.cbxSelectType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxSelectType.FormattingEnabled = true;
            this.cbxSelectType.Location = new System.Drawing.Point(181, 12);
            this.cbxSelectType.Name = "cbxSelectType";
            this.cbxSelectType.Size = new System.Drawing.Size(166, 23);
            this.cbxSelectType.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 46);
            this.label1.MaximumSize = new System.Drawing.Size(150, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(138, 30);
            this.label1.TabIndex = 9;
            this.label1.Text = "Выберите доп. условия размещения";
            // 
            // clb1
            // 
            this.clb1.CheckOnClick = true;
            this.clb1.FormattingEnabled = true;
            this.clb1.Location = new System.Drawing.Point(181, 44);
            this.clb1.Name = "clb1";
            this.clb1.Size = new System.Drawing.Size(166, 40);
            this.clb1.TabIndex = 2;
            // 
            // cbxTypeAngle
            // 
            this.cbxTypeAngle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxTypeAngle.FormattingEnabled = true;
            this.cbxTypeAngle.Location = new System.Drawing.Point(181, 89);
            this.cbxTypeAngle.Name = "cbxTypeAngle";
            this.cbxTypeAngle.Size = new System.Drawing.Size(166, 23);
            this.cbxTypeAngle.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 89);
            this.label2.MaximumSize = new System.Drawing.Size(150, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(123, 15);
            this.label2.TabIndex = 9;
            this.label2.Text = "Выберите тип уголка";
            // 
            // cbxShvellerType
            // 
            this.cbxShvellerType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxShvellerType.FormattingEnabled = true;
            this.cbxShvellerType.Location = new System.Drawing.Point(181, 121);
            this.cbxShvellerType.Name = "cbxShvellerType";
            this.cbxShvellerType.Size = new System.Drawing.Size(166, 23);
            this.cbxShvellerType.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(13, 121);
            this.label3.MaximumSize = new System.Drawing.Size(150, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(142, 15);
            this.label3.TabIndex = 9;
            this.label3.Text = "Выберите тип швеллера";
            // 
            // cbxAngleSupport
            // 
            this.cbxAngleSupport.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxAngleSupport.FormattingEnabled = true;
            this.cbxAngleSupport.Location = new System.Drawing.Point(181, 153);
            this.cbxAngleSupport.Name = "cbxAngleSupport";
            this.cbxAngleSupport.Size = new System.Drawing.Size(166, 23);
            this.cbxAngleSupport.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(13, 153);
            this.label4.MaximumSize = new System.Drawing.Size(150, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(143, 30);
            this.label4.TabIndex = 9;
            this.label4.Text = "Выберите тип опорного уголка";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(11, 377);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(116, 15);
            this.label5.TabIndex = 9;
            this.label5.Text = "Длина опоры слева";
            // 
            // tbx1
            // 
            this.tbx1.Location = new System.Drawing.Point(181, 373);
            this.tbx1.Name = "tbx1";
            this.tbx1.Size = new System.Drawing.Size(166, 23);
            this.tbx1.TabIndex = 8;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(11, 408);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(123, 15);
            this.label6.TabIndex = 9;
            this.label6.Text = "Длина опоры справа";
            // 
            // tbx2
            // 
            this.tbx2.Location = new System.Drawing.Point(181, 404);
            this.tbx2.Name = "tbx2";
            this.tbx2.Size = new System.Drawing.Size(166, 23);
            this.tbx2.TabIndex = 9;
            // 
            // cbxdiameterRebar
            // 
            this.cbxdiameterRebar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxdiameterRebar.FormattingEnabled = true;
            this.cbxdiameterRebar.Items.AddRange(new object[] {
            "6",
            "8",
            "10",
            "12",
            "14",
            "16",
            "18",
            "20",
            "22",
            "25",
            "28",
            "32",
            "36",
            "40"});
            this.cbxdiameterRebar.Location = new System.Drawing.Point(164, 18);
            this.cbxdiameterRebar.Name = "cbxdiameterRebar";
            this.cbxdiameterRebar.Size = new System.Drawing.Size(154, 23);
            this.cbxdiameterRebar.TabIndex = 6;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(4, 20);
            this.label7.MaximumSize = new System.Drawing.Size(156, 13);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(113, 13);
            this.label7.TabIndex = 9;
            this.label7.Text = "Выберите диаметр арматуры";
            // 
            // btnOk
            // 
            this.btnOk.AllowDrop = true;
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(246, 574);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(100, 25);
            this.btnOk.TabIndex = 13;
            this.btnOk.Text = "Готово";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(13, 433);
            this.label9.MaximumSize = new System.Drawing.Size(189, 43);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(171, 30);
            this.label9.TabIndex = 9;
            this.label9.Text = "Выберите параметр ширины проема";
            // 
            // cbxWidthHole
            // 
            this.cbxWidthHole.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxWidthHole.FormattingEnabled = true;
            this.cbxWidthHole.Location = new System.Drawing.Point(217, 429);
            this.cbxWidthHole.Name = "cbxWidthHole";
            this.cbxWidthHole.Size = new System.Drawing.Size(130, 23);
            this.cbxWidthHole.TabIndex = 10;
            // 
            // cbxHeightHole
            // 
            this.cbxHeightHole.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxHeightHole.FormattingEnabled = true;
            this.cbxHeightHole.Location = new System.Drawing.Point(217, 465);
            this.cbxHeightHole.Name = "cbxHeightHole";
            this.cbxHeightHole.Size = new System.Drawing.Size(130, 23);
            this.cbxHeightHole.TabIndex = 11;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(13, 468);
            this.label10.MaximumSize = new System.Drawing.Size(189, 43);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(165, 30);
            this.label10.TabIndex = 9;
            this.label10.Text = "Выберите параметр высоты проема";
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(10, 503);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(201, 36);
            this.label11.TabIndex = 9;
            this.label11.Text = "Введите толщину стены (Если проем не дверь или окно), мм";
            // 
            // tbx4
            // 
            this.tbx4.Location = new System.Drawing.Point(217, 502);
            this.tbx4.Name = "tbx4";
            this.tbx4.Size = new System.Drawing.Size(130, 23);
            this.tbx4.TabIndex = 12;
            // 
            // btnGuide
            // 
            this.btnGuide.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnGuide.BackColor = System.Drawing.SystemColors.Control;
            this.btnGuide.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.btnGuide.FlatAppearance.BorderSize = 0;
            this.btnGuide.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnGuide.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnGuide.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGuide.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnGuide.Image = global::BriraRel.Properties.Resources.BS_info_color_24;
            this.btnGuide.Location = new System.Drawing.Point(58, 574);
            this.btnGuide.Name = "btnGuide";
            this.btnGuide.Size = new System.Drawing.Size(32, 32);
            this.btnGuide.TabIndex = 28;
            this.btnGuide.UseVisualStyleBackColor = false;
            // 
            // btnYouTube
            // 
            this.btnYouTube.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnYouTube.BackColor = System.Drawing.SystemColors.Control;
            this.btnYouTube.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.btnYouTube.FlatAppearance.BorderSize = 0;
            this.btnYouTube.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnYouTube.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnYouTube.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnYouTube.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnYouTube.Image = global::BriraRel.Properties.Resources.YouTube;
            this.btnYouTube.Location = new System.Drawing.Point(12, 574);
            this.btnYouTube.Name = "btnYouTube";
            this.btnYouTube.Size = new System.Drawing.Size(40, 32);
            this.btnYouTube.TabIndex = 19;
            this.btnYouTube.UseVisualStyleBackColor = false;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(4, 97);
            this.label12.MaximumSize = new System.Drawing.Size(150, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(102, 30);
            this.label12.TabIndex = 30;
            this.label12.Text = "Шаг арматурных стержней";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(4, 53);
            this.label8.MaximumSize = new System.Drawing.Size(150, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(130, 30);
            this.label8.TabIndex = 9;
            this.label8.Text = "Введите количество арматурных стержней";
            // 
            // tbxStepRebar
            // 
            this.tbxStepRebar.Location = new System.Drawing.Point(164, 95);
            this.tbxStepRebar.Name = "tbxStepRebar";
            this.tbxStepRebar.Size = new System.Drawing.Size(154, 23);
            this.tbxStepRebar.TabIndex = 29;
            // 
            // tbxCountRebar
            // 
            this.tbxCountRebar.Location = new System.Drawing.Point(164, 56);
            this.tbxCountRebar.Name = "tbxCountRebar";
            this.tbxCountRebar.Size = new System.Drawing.Size(154, 23);
            this.tbxCountRebar.TabIndex = 7;
            // 
            // tbxHeightCPRLintel
            // 
            this.tbxHeightCPRLintel.Location = new System.Drawing.Point(246, 150);
            this.tbxHeightCPRLintel.Name = "tbxHeightCPRLintel";
            this.tbxHeightCPRLintel.Size = new System.Drawing.Size(72, 23);
            this.tbxHeightCPRLintel.TabIndex = 32;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(7, 153);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(123, 15);
            this.label13.TabIndex = 33;
            this.label13.Text = "Укажите высоту ЦПР";
            // 
            // gbReinforcement
            // 
            this.gbReinforcement.Controls.Add(this.chbxCPR);
            this.gbReinforcement.Controls.Add(this.label13);
            this.gbReinforcement.Controls.Add(this.tbxHeightCPRLintel);
            this.gbReinforcement.Controls.Add(this.tbxCountRebar);
            this.gbReinforcement.Controls.Add(this.tbxStepRebar);
            this.gbReinforcement.Controls.Add(this.label8);
            this.gbReinforcement.Controls.Add(this.label12);
            this.gbReinforcement.Controls.Add(this.cbxdiameterRebar);
            this.gbReinforcement.Controls.Add(this.label7);
            this.gbReinforcement.Location = new System.Drawing.Point(15, 187);
            this.gbReinforcement.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.gbReinforcement.Name = "gbReinforcement";
            this.gbReinforcement.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.gbReinforcement.Size = new System.Drawing.Size(331, 180);
            this.gbReinforcement.TabIndex = 31;
            this.gbReinforcement.TabStop = false;
            this.gbReinforcement.Text = "Арматура";
            // 
            // chbxCPR
            // 
            this.chbxCPR.AutoSize = true;
            this.chbxCPR.Location = new System.Drawing.Point(6, 126);
            this.chbxCPR.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.chbxCPR.Name = "chbxCPR";
            this.chbxCPR.Size = new System.Drawing.Size(182, 19);
            this.chbxCPR.TabIndex = 34;
            this.chbxCPR.Text = "Армоцементная перемычка";
            this.chbxCPR.UseVisualStyleBackColor = true;
            // 
            // chbxCheckMovings
            // 
            this.chbxCheckMovings.AutoSize = true;
            this.chbxCheckMovings.Location = new System.Drawing.Point(14, 542);
            this.chbxCheckMovings.Name = "chbxCheckMovings";
            this.chbxCheckMovings.Size = new System.Drawing.Size(179, 19);
            this.chbxCheckMovings.TabIndex = 32;
            this.chbxCheckMovings.Text = "Отслеживать перемещения";
            this.chbxCheckMovings.UseVisualStyleBackColor = true;
            // 
            // FrmSteelLintels
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(353, 612);
            this.Controls.Add(this.chbxCheckMovings);
            this.Controls.Add(this.gbReinforcement);
            this.Controls.Add(this.btnGuide);
            this.Controls.Add(this.btnYouTube);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.tbx4);
            this.Controls.Add(this.tbx2);
            this.Controls.Add(this.tbx1);
            this.Controls.Add(this.clb1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.lbl1);
            this.Controls.Add(this.cbxAngleSupport);
            this.Controls.Add(this.cbxShvellerType);
            this.Controls.Add(this.cbxHeightHole);
            this.Controls.Add(this.cbxTypeAngle);
            this.Controls.Add(this.cbxWidthHole);
            this.Controls.Add(this.cbxSelectType);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "FrmSteelLintels";
            this.Text = "Металлическая перемычка";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmLintels_FormClosed);
            this.gbReinforcement.ResumeLayout(false);
            this.gbReinforcement.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
