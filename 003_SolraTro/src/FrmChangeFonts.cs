/*
 * Code-behind for a Revit dialog. The constructor wires the help buttons, the select-all boxes and
 * the enable toggles, and restores saved options from Config. It then fills three checked lists
 * with sorted names of annotation families, text note types and dimension types from the document,
 * and fills the combo with installed font families. On closing, the options and the window
 * location are written back under the same keys, and EnableControls keeps each input enabled only
 * while its checkbox is checked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SolraTro.Properties;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using GARDELIX;

namespace SolraTro
{
    public partial class FrmChangeFonts : BimForm
    {
        /// <summary>
        /// Document that the element collectors in the constructor query.
        /// </summary>
        Document _doc;
        UIDocument _uidoc;
        List<BuiltInCategory> ListBIC;
        List<string> ListBICNames;
        string namePlug = "Изменить шрифт";
        public FrmChangeFonts(Document doc, UIDocument uidoc)
        {
            InitializeComponent();
            // The help link is looked up by this form's namePlug, with index 1.
            btnYouTube.Click += (sender, e) => HelpForms.btnYouTube_Click(HelpYouTubeVideos.GetLink(namePlug, 1));
            btnYouTube.MouseEnter += (sender, e) => HelpForms.btnYouTube_MouseEnter(namePlug, btnYouTube);
            btnYouTube.MouseLeave += new EventHandler(HelpForms.btnYouTube_MouseLeave);
            btnYouTube.Image = new System.Drawing.Bitmap(Resources.YouTube_Серый);
            KeyDown += (sender, e) => HelpForms.Form1_KeyDown(e, this);

            // Each select-all box drives only its own checked list through the shared HelpForms
            // handler.
            chbxSelectAllFamilies.CheckedChanged += (sender, e) => HelpForms.cbx1_CheckedChanged(chbxSelectAllFamilies, chlbxFamiliesAnnotations);
            chbxSelectAllTextNotes.CheckedChanged += (sender, e) => HelpForms.cbx1_CheckedChanged(chbxSelectAllTextNotes, chlbxTextNotes);
            chbxSelectAllDimensions.CheckedChanged += (sender, e) => HelpForms.cbx1_CheckedChanged(chbxSelectAllDimensions, chlbxDimensions);
            TR.TranslateForm(this);
            Location = HelpForms.Position();

            btnGuide.MouseEnter += new EventHandler(HelpForms.btnGuide_MouseEnter);
            btnGuide.MouseLeave += new EventHandler(HelpForms.btnGuide_MouseLeave);
            btnGuide.Click += (sender, e) => HelpForms.OpenInstruction(namePlug);
            btnGuide.Image = new System.Drawing.Bitmap(Resources.BS_info_grey_24);

            // All three toggles rerun EnableControls, so each input's enabled state follows its
            // checkbox whenever the user changes it.
            chbxKoeffWight.CheckedChanged += (sender, e) => EnableControls();
            chbxChangeFont.CheckedChanged += (sender, e) => EnableControls();
            chbxSize.CheckedChanged += (sender, e) => EnableControls();
            _doc = doc;
            _uidoc = uidoc;

            // Flags are stored as the strings "Да"/"Нет". Any other value, or a missing key
            // (default "Нет"), leaves the option unchecked.
            Config config = new Config("");
            string v1 = config.Read("FrmChangeFontscbxChangeFont", "");
            cbxChangeFont.Text = v1;
            if (config.Read("FrmChangeFontschbxKoeffWight", "Нет") == "Да")
            {
                chbxKoeffWight.Checked = true;
                tbxKoeffWight.Enabled = true;
            }
            else
            {
                chbxKoeffWight.Checked = false;
                tbxKoeffWight.Enabled = false;
            }
            // The default "0,7" uses a comma as the decimal separator. The text is only restored
            // here and is not parsed or validated.
            tbxKoeffWight.Text = config.Read("FrmChangeFontstbxKoeffWight", "0,7");
            if (config.Read("FrmChangeFontschbxChangeFont", "Нет") == "Да")
            {
                chbxChangeFont.Checked = true;
                cbxChangeFont.Enabled = true;
            }
            else
            {
                chbxChangeFont.Checked = false;
                cbxChangeFont.Enabled = false;
            }
            // Unlike the two blocks above, this does not set tbxSize.Enabled. The final
            // EnableControls call covers that.
            if (config.Read("FrmChangeFontschbxSize", "Нет") == "Да") chbxSize.Checked = true;
            else chbxSize.Checked = false;
            tbxSize.Text = config.Read("FrmChangeFontstbxSize", "2");

            List<Family> _families = new FilteredElementCollector(_doc).OfClass(typeof(Family))
                .WhereElementIsNotElementType().ToElements().ToList().Where(x => x is Family family
                && family.FamilyCategory.CategoryType == CategoryType.Annotation)
                .Select(x => x as Family).ToList();
            // Only families whose category is an annotation category and whose name is not empty
            // are listed. The names are sorted before AddRange, so the list shows them
            // alphabetically.
            List<string> nameFamilies = new FilteredElementCollector(_doc).OfClass(typeof(Family))
                .WhereElementIsNotElementType().ToElements().ToList().Where(x => x is Family family
                && family.FamilyCategory.CategoryType == CategoryType.Annotation && !String.IsNullOrEmpty(x.Name))
                .Select(x => x.Name).ToList();
            nameFamilies.Sort();
            chlbxFamiliesAnnotations.Items.AddRange(nameFamilies.ToArray());
            List<Element> dimensionStyles = new FilteredElementCollector(_doc).OfClass(typeof(DimensionType))
                .WhereElementIsElementType().ToElements().ToList();
            // Dimension type names have no empty-name filter, so whatever names the document holds
            // appear as they are.
            List<string> nameDimensionStyles = new FilteredElementCollector(_doc).OfClass(typeof(DimensionType))
                .WhereElementIsElementType().ToElements().ToList().Where(x => x is DimensionType)
                .Select(x => x.Name).ToList();
            nameDimensionStyles.Sort();
            chlbxDimensions.Items.AddRange(nameDimensionStyles.ToArray());
            // Text note type names are collected and sorted the same way as dimension types.
            List<string> tnt = new FilteredElementCollector(_doc).OfClass(typeof(TextNoteType))
                .WhereElementIsElementType().ToElements().ToList().Where(x => x is TextNoteType)
                .Select(x => x.Name).ToList();
            tnt.Sort();
            chlbxTextNotes.Items.AddRange(tnt.ToArray());
            // The combo offers every font family installed on the machine, in the order
            // System.Drawing returns them.
            cbxChangeFont.Items.AddRange(new System.Drawing.Text.InstalledFontCollection().Families.Cast<System.Drawing.FontFamily>().ToList().Select(x => x.Name).ToArray());
            // Syncs all three inputs at once, including tbxSize, whose enabled state the config
            // block never sets.
            EnableControls();
        }

        /// <summary>
        /// Saves each option under the same key the constructor reads, writing checkboxes as
        /// "Да"/"Нет" so the constructor's comparison matches. Text boxes are saved raw. X and Y
        /// hold the form location.
        /// </summary>
        private void FrmChangeFonts_FormClosing(object sender, FormClosingEventArgs e)
        {
            Config config = new Config("");
            config.Write("X", Location.X.ToString());
            config.Write("Y", Location.Y.ToString());
            config.Write("FrmChangeFontscbxChangeFont", cbxChangeFont.Text);
            if (chbxKoeffWight.Checked) config.Write("FrmChangeFontschbxKoeffWight", "Да");
            else config.Write("FrmChangeFontschbxKoeffWight", "Нет");
            config.Write("FrmChangeFontstbxKoeffWight", tbxKoeffWight.Text);
            if (chbxChangeFont.Checked) config.Write("FrmChangeFontschbxChangeFont", "Да");
            else config.Write("FrmChangeFontschbxChangeFont", "Нет");
            if(chbxSize.Checked) config.Write("FrmChangeFontschbxSize", "Да");
            else config.Write("FrmChangeFontschbxSize", "Нет");
            config.Write("FrmChangeFontstbxSize", tbxSize.Text);
        }

        /// <summary>
        /// Enables each input only while its matching checkbox is checked.
        /// </summary>
        void EnableControls()
        {
            if (chbxKoeffWight.Checked) tbxKoeffWight.Enabled = true;
            else tbxKoeffWight.Enabled = false;
            if (chbxChangeFont.Checked) cbxChangeFont.Enabled = true;
            else cbxChangeFont.Enabled = false;
            if (chbxSize.Checked) tbxSize.Enabled = true;
            else tbxSize.Enabled = false;
        }
    }
}
