/*
 * Dialog for cutting or joining pipes, ducts and cable trays: the caller passes the available type
 * names and the current selection, and the constructor fills the three type combo boxes and
 * restores earlier choices from Config. With a non-empty selection it shows a count summary and
 * disables every kind button, type box and label. With no selection it checks the saved kind,
 * whose CheckedChanged handler calls EnableControls so only that kind's type box and label stay
 * enabled. On closing, the form writes its position, length text, mode, kind and type names back
 * under the keys the constructor reads, and callers read the results from the public controls.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.Exceptions;
using MelreRa.Properties;
using Microsoft.Win32;
using GARDELIX;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Documents;
using System.Windows.Forms;
using Button = System.Windows.Forms.Button;
using Label = System.Windows.Forms.Label;
using TextBox = System.Windows.Forms.TextBox;

namespace MelreRa
{
    public partial class SplitPipeFrm : BimForm
    {
        /// <summary>
        /// Shared key passed to the help helpers for the video link, the hover text and the
        /// instruction to open.
        /// </summary>
        string namePlug = "Разрезка коммуникаций";
        public SplitPipeFrm(List<string> AllPipeTypesNames, List<string> AllDuctTypesNames, List<string> AllCableTrayTypesNames,
            List<Element> AllSelectedPipes, List<Element> AllSelectedDucts, List<Element> AllSelectedCableTray)
        {
            _designerSize = new Size(549, 231);
            InitializeComponent();
            this.KeyDown += (sender, e) => HelpForms.Form1_KeyDown(e, this);

            btnYouTube.Click += (sender, e) => HelpForms.btnYouTube_Click(HelpYouTubeVideos.GetLink(namePlug, 1));
            btnYouTube.MouseEnter += (sender, e) => HelpForms.btnYouTube_MouseEnter(namePlug, btnYouTube);
            btnYouTube.MouseLeave += HelpForms.btnYouTube_MouseLeave;
            btnYouTube.Image = new Bitmap(Resources.YouTube_Серый);
            // These handlers must be attached before the saved kind is restored further down, so
            // that checking it there already updates which type box is enabled.
            rbtPipe.CheckedChanged += (sender, e) => EnableControls();
            rbtDuct.CheckedChanged += (sender, e) => EnableControls();
            rbtCableTray.CheckedChanged += (sender, e) => EnableControls();
            btnYouTube.Image = new Bitmap(Resources.YouTube_Серый);
            Location = HelpForms.Position();
            TR.TranslateForm(this);
            btnGuide.MouseEnter += HelpForms.btnGuide_MouseEnter;
            btnGuide.MouseLeave += HelpForms.btnGuide_MouseLeave;
            btnGuide.Click += (sender, e) => HelpForms.OpenInstruction(namePlug);
            btnGuide.Image = new Bitmap(Resources._BS_info_grey_24);

            Config configR = new Config("");
            cbxPipeType.Items.AddRange(AllPipeTypesNames.ToArray());
            cbxDuctType.Items.AddRange(AllDuctTypesNames.ToArray());
            cbxCableTrayType.Items.AddRange(AllCableTrayTypesNames.ToArray());

            HelpForms.AutoSizeCombobox(cbxPipeType);
            HelpForms.AutoSizeCombobox(cbxDuctType);
            HelpForms.AutoSizeCombobox(cbxCableTrayType);

            // A saved type name is applied only if it is still among the passed names; otherwise
            // the first name is used, and an empty list leaves the box blank. Example: saved "X"
            // with names ["A","B"] selects "A".
            string pipeTypeName = configR.Read("SplitPipeFrmcbxPipeType", "");
            if (AllPipeTypesNames.Contains(pipeTypeName)) cbxPipeType.Text = pipeTypeName;
            else
            {
                if (AllPipeTypesNames.Count > 0) cbxPipeType.Text = AllPipeTypesNames[0];
            }

            string ductTypeName = configR.Read("SplitPipeFrmcbxDuctType", "");
            if (AllDuctTypesNames.Contains(ductTypeName)) cbxDuctType.Text = ductTypeName;
            else
            {
                if (AllDuctTypesNames.Count > 0) cbxDuctType.Text = AllDuctTypesNames[0];
            }

            string cableTrayTypeName = configR.Read("SplitPipeFrmcbxCableTrayType", "");
            if (AllCableTrayTypesNames.Contains(cableTrayTypeName)) cbxCableTrayType.Text = cableTrayTypeName;
            else
            {
                if (AllCableTrayTypesNames.Count > 0) cbxCableTrayType.Text = AllCableTrayTypesNames[0];
            }

            // Each count part is added only when non-zero and passed through TR.GT. Example: 3
            // pipes, 0 ducts, 2 trays gives "Выбрано " + "3 труб " + "2 кабельных лотков ". No
            // kind button is checked in this branch.
            if (AllSelectedPipes.Count != 0 || AllSelectedDucts.Count != 0 || AllSelectedCableTray.Count != 0)
            {
                string pipescount = "";
                if (AllSelectedPipes.Count != 0) pipescount = Convert.ToString(AllSelectedPipes.Count) + TR.GT(" труб ");
                string ductscount = "";
                if (AllSelectedDucts.Count != 0) ductscount = Convert.ToString(AllSelectedDucts.Count) + TR.GT(" воздуховодов ");
                string cabletrayscount = "";
                if (AllSelectedCableTray.Count != 0) cabletrayscount = Convert.ToString(AllSelectedCableTray.Count) + TR.GT(" кабельных лотков ");
                txt1.Text = TR.GT("Выбрано ") + pipescount + ductscount + cabletrayscount;

                rbtPipe.Enabled = false;
                cbxPipeType.Enabled = false;
                label1.Enabled = false;

                rbtDuct.Enabled = false;
                cbxDuctType.Enabled = false;
                label2.Enabled = false;

                rbtCableTray.Enabled = false;
                cbxCableTrayType.Enabled = false;
                label3.Enabled = false;
            }
            else
            {
                txt1.Text = "";
                // The default "1" selects pipes on first use; any stored value other than "1", "2"
                // or "3" checks nothing, so EnableControls never runs and all three type boxes
                // stay enabled.
                string work = configR.Read("SplitPipeFrmWork", "1");
                if (work == "1") rbtPipe.Checked = true;
                if (work == "2") rbtDuct.Checked = true;
                if (work == "3") rbtCableTray.Checked = true;
            }

            // The length is restored as raw text, defaulting to "1000", and is not checked for
            // being numeric here.
            string textBoxValue = configR.Read("SplitPipeFrmtbx1", "1000");
            tbx1.Text = textBoxValue;

            // A stored value other than "1" or "2" leaves neither mode button checked.
            if (configR.Read("SplitPipeFrmFormatWork", "1") == "1") rbtSplit.Checked = true;
            if (configR.Read("SplitPipeFrmFormatWork", "1") == "2") rbtCombine.Checked = true;
        }

        /// <summary>
        /// Wired to FormClosing in the designer, so it runs on every close, whether or not OK was
        /// pressed. Kind and mode are written only when a button is checked, so after a run with a
        /// preselection (no kind checked) the earlier SplitPipeFrmWork value is kept.
        /// </summary>
        private void RenumberSheetFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            Config configR = new Config("");
            // Position is stored under the unprefixed keys "X" and "Y", not under a SplitPipeFrm
            // key.
            configR.Write("X", Location.X.ToString());
            configR.Write("Y", Location.Y.ToString());

            configR.Write("SplitPipeFrmtbx1", tbx1.Text);
            if (rbtSplit.Checked) configR.Write("SplitPipeFrmFormatWork", "1");
            if (rbtCombine.Checked) configR.Write("SplitPipeFrmFormatWork", "2");
            if (rbtPipe.Checked) configR.Write("SplitPipeFrmWork", "1");
            if (rbtDuct.Checked) configR.Write("SplitPipeFrmWork", "2");
            if (rbtCableTray.Checked) configR.Write("SplitPipeFrmWork", "3");

            // Type names are saved even while their boxes are disabled, so the next opening offers
            // them again if they still exist.
            configR.Write("SplitPipeFrmcbxPipeType", cbxPipeType.Text);
            configR.Write("SplitPipeFrmcbxDuctType", cbxDuctType.Text);
            configR.Write("SplitPipeFrmcbxCableTrayType", cbxCableTrayType.Text);
        }

        /// <summary>
        /// Enables only the type box and label of the checked kind and disables the other two; with
        /// no kind checked, nothing changes. The three checks are independent, but the buttons
        /// share groupBox1, so at most one of them is checked.
        /// </summary>
        private void EnableControls()
        {
            if (rbtPipe.Checked)
            {
                cbxPipeType.Enabled = true;
                label1.Enabled = true;

                cbxDuctType.Enabled = false;
                label2.Enabled = false;

                cbxCableTrayType.Enabled = false;
                label3.Enabled = false;
            }
            if (rbtDuct.Checked)
            {
                cbxPipeType.Enabled = false;
                label1.Enabled = false;

                cbxDuctType.Enabled = true;
                label2.Enabled = true;

                cbxCableTrayType.Enabled = false;
                label3.Enabled = false;
            }
            if (rbtCableTray.Checked)
            {
                cbxPipeType.Enabled = false;
                label1.Enabled = false;

                cbxDuctType.Enabled = false;
                label2.Enabled = false;

                cbxCableTrayType.Enabled = true;
                label3.Enabled = true;
            }
        }
    }
}
