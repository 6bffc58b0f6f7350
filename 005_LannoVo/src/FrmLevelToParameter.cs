/*
 * Dialog where the user ticks model categories and picks a text parameter to receive level names;
 * LevelToParameter reads cbxl1 and cmb1 and hooks btnOk. The constructor restores the ticked
 * categories and the chosen parameter name from GARDELIX.Config. FormClosed writes them back under
 * keys built from a fixed prefix plus the category name. The refresh button fills cmb1 from the
 * document only when clicked, and Resize stretches the list and combo box with the window.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using LannoVo.Properties;
using GARDELIX;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace LannoVo
{
    public partial class FrmLevelToParameter : BimForm
    {
        private Document doc;
        private readonly string namePlug = "Номер уровня";
        public FrmLevelToParameter(Document _doc, List<string> allCat)
        {
            // Stored before InitializeComponent so the Resize handler has a reference size; while
            // it is empty the handler returns without scaling.
            _designerSize = new Size(283, 461);
            InitializeComponent();
            KeyDown += (sender, e) => HelpForms.Form1_KeyDown(e, this);
            btnYouTube.Click += (sender, e) => HelpForms.btnYouTube_Click(HelpYouTubeVideos.GetLink(namePlug, 1));
            btnYouTube.MouseEnter += (sender, e) => HelpForms.btnYouTube_MouseEnter(namePlug, btnYouTube);
            btnYouTube.MouseLeave += HelpForms.btnYouTube_MouseLeave;
            btnUpdateMarka.MouseEnter += HelpForms.btn_MouseEnter;
            btnUpdateMarka.MouseLeave += HelpForms.btn_MouseLeave;
            btnYouTube.Image = new Bitmap(Resources.YouTube_Серый);
            cbx1.CheckedChanged += (sender, e) => HelpForms.cbx1_CheckedChanged(cbx1, cbxl1);

            ToolTip toolTip = new System.Windows.Forms.ToolTip();
            toolTip.SetToolTip(this.btnUpdateMarka, TR.GT("Обновить список параметров"));

            Location = HelpForms.Position();
            btnGuide.MouseEnter += HelpForms.btnGuide_MouseEnter;
            btnGuide.MouseLeave += HelpForms.btnGuide_MouseLeave;
            btnGuide.Image = new Bitmap(Resources.BS_info_grey_24);
            btnGuide.Click += (sender, e) => HelpForms.OpenInstruction(namePlug);
            TR.TranslateForm(this);
            doc = _doc;
            var config = new GARDELIX.Config("");

            string cmb1Config = config.Read("FrmLevelToParametercmb1", "");

            cbxl1.Items.AddRange(allCat.ToArray());
            // Only the saved text is restored here; cmb1 has no items until the refresh button
            // queries the document.
            cmb1.Text = cmb1Config;
                       
            for (int i = 0; i < cbxl1.Items.Count; i++)
            {
                var items = cbxl1.Items[i];
                // A category is ticked when its stored value equals its own name. FormClosed
                // stores the name for checked items and "Нет" otherwise, so a category "Стены"
                // saved as checked reads back as "Стены" and is ticked again. A category never
                // saved gets the default "Нет" and stays unticked.
                if (items.ToString() == config.Read("FrmLevelToParameterclb1" + items.ToString(), "Нет"))
                {
                    cbxl1.SetItemChecked(i, true);
                }
            }

            HelpForms.GetOldSizeForm(this);
        }


        private void FrmLevelToParameter_FormClosed(object sender, FormClosedEventArgs e)
        {
            var config = new GARDELIX.Config("");
            config.Write("X", this.Location.X.ToString());
            config.Write("Y", this.Location.Y.ToString());

            config.Write("FrmLevelToParametercmb1", cmb1.Text);


            // Every listed category is written, not only the checked ones, so unticking an item
            // overwrites its earlier saved name with "Нет".
            var checks = cbxl1.CheckedItems;
            for (int i = 0; i < cbxl1.Items.Count; i++)
            {
                var items = cbxl1.Items[i];
                if (checks.Contains(items))
                    config.Write("FrmLevelToParameterclb1" + items.ToString(), items.ToString());
                else
                    config.Write("FrmLevelToParameterclb1" + items.ToString(), "Нет");
            }

            HelpForms.SetOldSizeForm(this);
        }
    

        private void btnUpdateMarka_Click(object sender, System.EventArgs e)
        {
            // Names of checked categories are mapped back to BuiltInCategory, and only parameters
            // with string storage in those categories are offered, sorted alphabetically.
            List<BuiltInCategory> bic = cbxl1.CheckedItems.Cast<string>().ToList().Select(x => CategoryHelper.GetBuiltInCategory(doc, x)).ToList();
            List<string> allPar = GetAnything.GetUniqParametersSelectCategories(doc, bic, new List<StorageType> { StorageType.String }, false, true);
            allPar.Sort();
            cmb1.Items.Clear();
            cmb1.Items.AddRange(allPar.ToArray());
        }

        #region Размеры

        private void FrmLevelToParameter_Resize(object sender, System.EventArgs e)
        {
            if (_designerSize.IsEmpty) return;
            // Because 283 times xRatio is about the client width, xDiff is about the width of the
            // window frame at any size, and yDiff likewise the frame height. At a 283 by 461
            // client area both ratios are 1, so cbxl1 becomes 250 plus xDiff wide and 220 plus
            // yDiff high.
            float xRatio = (float)(this.ClientSize.Width) / (float)(_designerSize.Width);
            float yRatio = (float)(this.ClientSize.Height) / (float)(_designerSize.Height);
            int xDiff = this.Width - (int)(_designerSize.Width * xRatio);
            int yDiff = this.Height - (int)(_designerSize.Height * yRatio);
            cbxl1.Size = new Size((int)(250 * xRatio) + xDiff, (int)(220 * yRatio) + yDiff);
			// The group box and combo box widen with the window but keep their height.
			gbPar.Size = new Size((int)(259 * xRatio) + xDiff, gbPar.Size.Height);
			cmb1.Size = new Size((int)(225 * xRatio) + xDiff, cmb1.Size.Height);
		}
        #endregion
    }
}
