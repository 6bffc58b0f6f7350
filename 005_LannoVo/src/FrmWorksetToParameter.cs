/*
 * Dialog that lets the user tick categories and pick a parameter name, restoring and saving those
 * choices through a config store. The constructor fills the list from the names it is given, then
 * re-checks each item whose saved value equals its own name. FormClosing writes every item's state
 * back, so the stored keys and the list stay in step. The refresh button asks for writable text
 * parameters of the ticked categories and refills the combo, and the Resize handler stretches the
 * list, group box and combo relative to the designer size.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace LannoVo
{
    public partial class FrmWorksetToParameter : BimForm
    {
        /// <summary>
        /// Shared key for the video link, tooltip and instruction lookups below.
        /// </summary>
        private string namePlug = "Запись рабочего набора";

        private Autodesk.Revit.DB.Document doc;
        public FrmWorksetToParameter(List<string> allCatDoc, Autodesk.Revit.DB.Document _doc)
        {
            // Reference size for FrmWorksetToParameter_Resize; it matches the designer ClientSize,
            // so the scale factors are 1 at that size, and while it is empty the handler does
            // nothing.
            _designerSize = new System.Drawing.Size(284, 411);
            InitializeComponent();

            KeyDown += (sender, e) => HelpForms.Form1_KeyDown(e, this);

            btnYouTube.Click += (sender, e) => HelpForms.btnYouTube_Click(HelpYouTubeVideos.GetLink(namePlug, 1));
            btnYouTube.MouseEnter += (sender, e) => HelpForms.btnYouTube_MouseEnter(namePlug, btnYouTube);
            btnYouTube.MouseLeave += HelpForms.btnYouTube_MouseLeave;
            btnUpdateMarka.MouseEnter += HelpForms.btn_MouseEnter;
            btnUpdateMarka.MouseLeave += HelpForms.btn_MouseLeave;

            btnYouTube.Image = new System.Drawing.Bitmap(Properties.Resources.YouTube_Серый);
            cbx1.CheckedChanged += (sender, e) => HelpForms.cbx1_CheckedChanged(cbx1, cbxl1);

            var toolTip1 = new System.Windows.Forms.ToolTip();
            toolTip1.SetToolTip(btnUpdateMarka, TR.GT("Обновить список параметров"));

            Location = HelpForms.Position();

            btnGuide.MouseEnter += HelpForms.btnGuide_MouseEnter;
            btnGuide.MouseLeave += HelpForms.btnGuide_MouseLeave;
            btnGuide.Image = new System.Drawing.Bitmap(Properties.Resources.BS_info_grey_24);
            btnGuide.Click += (sender, e) => HelpForms.OpenInstruction(namePlug);

            TR.TranslateForm(this);


            doc = _doc;

            GARDELIX.Config config = new GARDELIX.Config("");
            string x = config.Read("X", "100");
            string y = config.Read("Y", "100");
            cbxl1.Items.AddRange(allCatDoc.ToArray());




            // Restores the last parameter name as plain text, not as a selected item, because the
            // combo has no items until the refresh button is pressed.
            string NameCoordinatParameter = config.Read("FrmWorksetToParametercmb1", "");
            cmb1.Text = NameCoordinatParameter;

            // An item is checked only when its saved value equals its own name; a missing key
            // yields "Нет", which leaves the item unchecked unless a category is itself named
            // that.
            for (int i = 0; i < cbxl1.Items.Count; i++)
            {
                object item = cbxl1.Items[i];
                if (item.ToString() == config.Read("FrmWorksetToParameterclb1" + item.ToString(), "Нет"))
                    cbxl1.SetItemChecked(i, true);
            }

            HelpForms.GetOldSizeForm(this);
        }

        private void FrmWorksetToParameter_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            GARDELIX.Config config = new GARDELIX.Config("");
            config.Write("X", Location.X.ToString());
            config.Write("Y", Location.Y.ToString());
            config.Write("FrmWorksetToParametercmb1", cmb1.Text);

            // Every item is written, not just the checked ones, so an item unticked this time
            // overwrites its earlier name with "Нет".
            System.Windows.Forms.CheckedListBox.CheckedItemCollection checkList = cbxl1.CheckedItems;
            for (int i = 0; i < cbxl1.Items.Count; i++)
            {
                object item = cbxl1.Items[i];
                if (checkList.Contains(item))
                    config.Write("FrmWorksetToParameterclb1" + item.ToString(), item.ToString());
                else
                    config.Write("FrmWorksetToParameterclb1" + item.ToString(), "Нет");
            }


            HelpForms.SetOldSizeForm(this);
        }

        private void btnUpdateMarka_Click(object sender, EventArgs e)
        {
            // Only the categories ticked at click time are used, so ticking more afterwards needs
            // another refresh before their parameters appear.
            List<string> allCatDoc = cbxl1.CheckedItems.Cast<string>().ToList();
            List<string> textParameters = GetAnything.GetUniqTextParametersSelectCategoriesForWrite(doc, allCatDoc);
            textParameters.Sort();
            cmb1.Items.Clear();
            cmb1.Items.AddRange(textParameters.ToArray());
        }

        private void FrmWorksetToParameter_Resize(object sender, EventArgs e)
        {
            if (!this._designerSize.IsEmpty)
            {
                // Example: with a ClientSize width of 384, scaleW = 384/284 ≈ 1.352; if the outer
                // Width is 400, compensationW = 400 - (int)405.6 = -5, and cbxl1 gets (int)348.8 -
                // 5 = 343 pixels.
                float scaleW = (float)ClientSize.Width / (float)this._designerSize.Width;
                float scaleH = (float)ClientSize.Height / (float)this._designerSize.Height;

                // Частично компенсируем масштабирование
                int compensationW = this.Width - (int)(300 * scaleW);
                // The 300 and 450 equal the form's MinimumSize, while 258 and 225 are the designer
                // widths of the list, group box and combo.
                int compensationH = this.Height - (int)(450 * scaleH);


                cbxl1.Size = new System.Drawing.Size((int)(258 * scaleW) + compensationW, (int)(259 * scaleH) + compensationH);
                gbPar.Size = new System.Drawing.Size((int)(258 * scaleW) + compensationW, gbPar.Size.Height);

                cmb1.Size = new System.Drawing.Size((int)(225 * scaleW) + compensationW, cmb1.Size.Height);
            }
        }
    }
}
