/*
 * A small Revit tool window that pins or unpins grids, levels, Revit link instances and
 * ImportInstance elements in the given document. The constructor restores the four category check
 * boxes from stored "Да"/"Нет" settings, and the closing handler writes them back together with
 * the window position. Each button first requires at least one ticked box. It then collects the
 * ticked categories inside one transaction and passes each list through PinElements or
 * UnPinElements, which carry a shared flag telling whether any lockable element was seen. That
 * flag picks the message shown and whether the form closes with OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.ApplicationServices;

namespace LannoVo
{
    public partial class FrmPinElements : BimForm
    {
        /// <summary>
        /// Document that the click handlers collect from and modify; set once in the constructor.
        /// </summary>
        private Document _doc;
        /// <summary>
        /// Passed as the key to the video link, video hover and instruction helpers below.
        /// </summary>
        string namePlug = "Закрепить элементы";
        public FrmPinElements(Document doc)
        {
            // Same size as the ClientSize set in InitializeComponent.
            _designerSize = new System.Drawing.Size(194, 153);
            InitializeComponent();

            #region Справка и перевод
            this.KeyDown += (sender, e) => HelpForms.Form1_KeyDown(e, this);
            // The video link is looked up on each click, using namePlug and index 1.
            this.btnYouTube.Click += (sender, e) => HelpForms.btnYouTube_Click(HelpYouTubeVideos.GetLink(namePlug, 1));
            this.btnYouTube.MouseEnter += (sender, e) => HelpForms.btnYouTube_MouseEnter(namePlug, this.btnYouTube);
            this.btnYouTube.MouseLeave += HelpForms.btnYouTube_MouseLeave;
            // Replaces the image set in InitializeComponent with a grey bitmap copy.
            this.btnYouTube.Image = new System.Drawing.Bitmap(LannoVo.Properties.Resources.YouTube_Серый);
            this.Location = HelpForms.Position();
            this.btnGuide.MouseEnter += HelpForms.btnGuide_MouseEnter;
            this.btnGuide.MouseLeave += HelpForms.btnGuide_MouseLeave;
            this.btnGuide.Image = new System.Drawing.Bitmap(LannoVo.Properties.Resources.BS_info_grey_24);
            this.btnGuide.Click += (sender, e) => HelpForms.OpenInstruction(namePlug);
            TR.TranslateForm(this); //Перевод окон
            #endregion
            // Stored before the settings are read so the click handlers can use it.
            _doc = doc;
            // Each check box is checked only when its stored value is exactly "Да". A missing key
            // falls back to "Нет", and any other text also leaves the box unchecked.
            GARDELIX.Config cfg = new GARDELIX.Config("");
            string resultChbxAxis = cfg.Read("FrmPinElementsChbxAxis", "Нет");
            if (resultChbxAxis == "Да")
            {
                chbxAxis.Checked = true;
            }
            else
            {
                chbxAxis.Checked = false;
            }
            string resultChbxLevels = cfg.Read("FrmPinElementsChbxLevels", "Нет");
            if (resultChbxLevels == "Да")
            {
                chbxLevels.Checked = true;
            }
            else
            {
                chbxLevels.Checked = false;
            }
            string resultChbxLinks = cfg.Read("FrmPinElementsChbxLinks", "Нет");
            if (resultChbxLinks == "Да")
            {
                chbxLinks.Checked = true;
            }
            else
            {
                chbxLinks.Checked = false;
            }
            string resultChbxDWG = cfg.Read("FrmPinElementsChbxDWG", "Нет");
            if (resultChbxDWG == "Да")
            {
                chbxDWG.Checked = true;
            }
            else
            {
                chbxDWG.Checked = false;
            }
        }

        /// <summary>
        /// Runs on every close, including after a successful OK, so the next instance of the form
        /// starts with the same ticks. The location is stored under the plain keys "X" and "Y".
        /// </summary>
        private void FrmExportImportExcel_FormClosing(object sender, FormClosingEventArgs e)
        {
            GARDELIX.Config cfg = new GARDELIX.Config("");
            cfg.Write("X", this.Location.X.ToString());
            cfg.Write("Y", this.Location.Y.ToString());
            if (chbxAxis.Checked)
            {
                cfg.Write("FrmPinElementsChbxAxis", "Да");
            }
            else
            {
                cfg.Write("FrmPinElementsChbxAxis", "Нет");
            }
            if (chbxLevels.Checked)
            {
                cfg.Write("FrmPinElementsChbxLevels", "Да");
            }
            else
            {
                cfg.Write("FrmPinElementsChbxLevels", "Нет");
            }
            if (chbxLinks.Checked)
            {
                cfg.Write("FrmPinElementsChbxLinks", "Да");
            }
            else
            {
                cfg.Write("FrmPinElementsChbxLinks", "Нет");
            }
            if (chbxDWG.Checked)
            {
                cfg.Write("FrmPinElementsChbxDWG", "Да");
            }
            else
            {
                cfg.Write("FrmPinElementsChbxDWG", "Нет");
            }
        }

        /// <summary>
        /// Pins every lockable element of the ticked categories in one transaction, so one undo
        /// step reverts all of them. hasElements becomes true once any lockable element is seen,
        /// even one that is already pinned. When no lockable element is found, the transaction is
        /// still committed, only the "nothing found" message is shown, and the form stays open.
        /// </summary>
        private void btnPin_Click(object sender, EventArgs e)
        {
            if (!Chech()) { return; }
            bool hasElements = false;
            using (Transaction translation = new Transaction(_doc))
            {
                translation.Start("LannoVo" + TR.GT(" Закрепить элементы"));
                if (chbxAxis.Checked)
                {
                    // Instances only; WhereElementIsNotElementType drops the grid types.
                    var ListElem = new FilteredElementCollector(_doc)
                    .OfCategory(BuiltInCategory.OST_Grids)
                    .WhereElementIsNotElementType()
                    .ToElements();
                    hasElements = PinElements(ListElem, hasElements);
                    
                }
                if (chbxLevels.Checked)
                {
                    var ListElem = new FilteredElementCollector(_doc)
                    .OfCategory(BuiltInCategory.OST_Levels)
                    .WhereElementIsNotElementType()
                    .ToElements();
                    hasElements = PinElements(ListElem, hasElements);
                }
                if (chbxLinks.Checked)
                {
                    // OST_RvtLinks restricted to non-types gives the placed link instances rather
                    // than their link types.
                    var ListElem = new FilteredElementCollector(_doc)
                    .OfCategory(BuiltInCategory.OST_RvtLinks)
                    .WhereElementIsNotElementType()
                    .ToElements();
                    hasElements = PinElements(ListElem, hasElements);
                }
                if (chbxDWG.Checked)
                {
                    // Filtered by class rather than by category, so every ImportInstance is taken
                    // whatever its category.
                    var ListElem = new FilteredElementCollector(_doc)
                    .OfClass(typeof(ImportInstance))
                    .WhereElementIsNotElementType()
                    .ToElements();
                    hasElements = PinElements(ListElem, hasElements);
                }

                translation.Commit();
            }
            // Setting DialogResult on the modally shown form closes it.
            if(hasElements)
            {
                MessageBox.Show(TR.GT("Элементы были закреплены!")); 
                this.DialogResult = DialogResult.OK;
            }
            else MessageBox.Show(TR.GT("В модели не были найдены элементы для закрепления!"));
            
        }

        /// <summary>
        /// Mirror of btnPin_Click with Pinned set to false; the same collectors and the same rule
        /// for the result flag apply.
        /// </summary>
        private void btnUnPin_Click(object sender, EventArgs e)
        {
            if (!Chech()) { return; }
            bool hasElements = false;
            using (Transaction translation = new Transaction(_doc))
            {
                translation.Start("LannoVo" + TR.GT(" Открепить элементы"));
                if (chbxAxis.Checked)
                {
                    var ListElem = new FilteredElementCollector(_doc)
                    .OfCategory(BuiltInCategory.OST_Grids)
                    .WhereElementIsNotElementType()
                    .ToElements();
                    hasElements = UnPinElements(ListElem, hasElements);
                }
                if (chbxLevels.Checked)
                {
                    var ListElem = new FilteredElementCollector(_doc)
                    .OfCategory(BuiltInCategory.OST_Levels)
                    .WhereElementIsNotElementType()
                    .ToElements();
                    hasElements = UnPinElements(ListElem, hasElements);
                }
                if (chbxLinks.Checked)
                {
                    var ListElem = new FilteredElementCollector(_doc)
                    .OfCategory(BuiltInCategory.OST_RvtLinks)
                    .WhereElementIsNotElementType()
                    .ToElements();
                    hasElements = UnPinElements(ListElem, hasElements);
                }
                if (chbxDWG.Checked)
                {
                    var ListElem = new FilteredElementCollector(_doc)
                    .OfClass(typeof(ImportInstance))
                    .WhereElementIsNotElementType()
                    .ToElements();
                    hasElements = UnPinElements(ListElem, hasElements);
                }

                translation.Commit();
            }
            if (hasElements)
            {
                MessageBox.Show(TR.GT("Элементы были откреплены!"));
                this.DialogResult = DialogResult.OK;
            }
            else MessageBox.Show(TR.GT("В модели не были найдены элементы для открепления!"));
        }

        /// <summary>
        /// Sets Pinned on each element whose CanBeLocked is true and returns the incoming flag ORed
        /// with whether any such element existed. For example, false with an empty list stays
        /// false, false with two lockable grids becomes true, and true stays true whatever the list
        /// holds.
        /// </summary>
        private bool PinElements(IList<Element> ListElem, bool hasElements)
        {
            foreach (Element el in ListElem)
            {
                if (el.CanBeLocked())
                {
                    el.Pinned = true;
                    hasElements = true;
                }
            }
            return hasElements;
        }
        /// <summary>
        /// Same as PinElements but clears Pinned.
        /// </summary>
        private bool UnPinElements(IList<Element> ListElem, bool hasElements)
        {
            foreach (Element el in ListElem)
            {
                if (el.CanBeLocked())
                {
                    el.Pinned = false;
                    hasElements = true;
                }
            }
            return hasElements;
        }

        /// <summary>
        /// Returns false and shows a message when no check box is ticked, so neither handler opens
        /// a transaction for an empty selection.
        /// </summary>
        private bool Chech()
        {
            bool result = true;
            if (!chbxAxis.Checked && !chbxDWG.Checked && !chbxLevels.Checked && !chbxLinks.Checked)
            {
                MessageBox.Show(TR.GT("Не выбрана ни одна из категорий!"));
                result = false;
            }
            return result;
        }
    }
}
