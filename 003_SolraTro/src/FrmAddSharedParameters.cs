/*
 * Lets the user pick shared parameters from a shared parameter file and set where they go: into
 * the open family document, or into .rfa files chosen from a folder. The constructor wires control
 * events to the HelpForms and HelpSetAddParametrs helpers, reads parameter names through
 * GetParamatersFromFOP, fills the grid, and restores the folder and mode from a local
 * GARDELIX.Config. On closing, the form writes its position, mode, folder and every checked grid
 * row back to that config. Editing tbxFOPPath to an existing file points the Revit application at
 * that file and rebuilds the grid.
 */
using Autodesk.Revit.DB;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace SolraTro
{
    public partial class FrmAddSharedParameters : BimForm
    {
        public bool reCalculateListParameters = true;
        /// <summary>
        /// Names read from the current shared parameter file; replaced each time tbxFOPPath changes
        /// to an existing file.
        /// </summary>
        public List<string> AllSharedParametrsNames;
        public List<InfoSetAddParameters> ListInfoSetAddParameters;
        /// <summary>
        /// Passed by ref to helpers that may replace the list, so handlers always read the field at
        /// call time instead of holding a copy.
        /// </summary>
        public List<InfoParameterAdd> ListInfoSelectedRow;
        public Document doc;

        string namePlug = "Добавить параметры";

        public FrmAddSharedParameters(Document _doc)
        {
            InitializeComponent();
            doc = _doc;

            // The designer sets KeyPreview, so this handler sees keys before the focused control
            // does.
            KeyDown += (sender, e) => HelpForms.Form1_KeyDown(e, this);
            Location = HelpForms.Position();

            btnYouTube.Click += (sender, e) => HelpForms.btnYouTube_Click(HelpYouTubeVideos.GetLink(namePlug, 1));
            btnYouTube.MouseEnter += (sender, e) => HelpForms.btnYouTube_MouseEnter(namePlug, btnYouTube);
            btnYouTube.MouseLeave += HelpForms.btnYouTube_MouseLeave;
            btnYouTube.Image = new Bitmap(Properties.Resources.YouTube_Серый);

            TR.TranslateForm(this);

            btnSelect.Click += (sender, e) => HelpForms.btnSelectFolder(tbx1);
            checkBox2.CheckedChanged += (sender, e) => HelpForms.cbx1_CheckedChanged(checkBox2, cbx1);
            checkBox3.CheckedChanged += (sender, e) => UpdateListFiles();
            tbx1.TextChanged += (sender, e) => UpdateListFiles();
            btnSaveSets.Click += (sender, e) => HelpSetAddParametrs.SaveListInfoSetAddParameters(tbx3.Text, dgv1, ref ListInfoSetAddParameters, cbxListSets, ListInfoSelectedRow);
            btnDeleteSet.Click += (sender, e) => HelpSetAddParametrs.DeleteSet(cbxListSets.Text, ref ListInfoSetAddParameters, cbxListSets);
            cbxListSets.SelectedIndexChanged += (sender, e) => HelpSetAddParametrs.UpdateDGV(cbxListSets, dgv1, ListInfoSetAddParameters, this, ref ListInfoSelectedRow, label1);
            button1.Click += (sender, e) => HelpSetAddParametrs.ClearAllSelect(dgv1, this);
            checkBox1.CheckedChanged += (sender, e) => HelpSetAddParametrs.HideUnCheckPar(dgv1, checkBox1, AllSharedParametrsNames, ListInfoSelectedRow, tbxFilter.Text, this);
            tbxFilter.TextChanged += (sender, e) => HelpSetAddParametrs.HideUnCheckPar(dgv1, checkBox1, AllSharedParametrsNames, ListInfoSelectedRow, tbxFilter.Text, this);
            dgv1.CurrentCellDirtyStateChanged += (sender, e) => HelpSetAddParametrs.DgvCurrentCellDirtyStateChanged(dgv1, label1);
            btnGuide.MouseEnter += HelpForms.btnGuide_MouseEnter;
            btnGuide.MouseLeave += HelpForms.btnGuide_MouseLeave;
            btnGuide.Click += (sender, e) => HelpForms.OpenInstruction(namePlug);
            btnGuide.Image = new Bitmap(Properties.Resources.BS_info_grey_24);

            btnSelectFop.Click += (sender, e) => HelpForms.btnSelectTXT(tbxFOPPath);

            // Created before any helper call that takes it by ref or adds to it.
            ListInfoSelectedRow = new List<InfoParameterAdd>();
            GARDELIX.Config configLocal = new GARDELIX.Config("");
            int error = 0;

            AllSharedParametrsNames = HelpSetAddParametrs.GetParamatersFromFOP(doc, ref error).Select(x => x.Name).ToList();
            // On error the constructor stops here, so the folder, mode, EnableControls, the
            // CellValueChanged handler and the shared parameter path are never set up, and label1
            // keeps its designer text.
            if (error == 1) return;

            HelpSetAddParametrs.SetHistoryDGW(dgv1, AllSharedParametrsNames);
            HelpSetAddParametrs.UpdateListSchedSets(cbxListSets, ref ListInfoSetAddParameters);

            label1.Text = "";

            tbx1.Text = configLocal.Read("FrmAddSharedParametersToFoldertbx1", "");
            // A missing key defaults to "1", which means open-family mode; any other stored value
            // selects folder mode.
            if (configLocal.Read("FrmAddSharedParametersFormatWork", "1") == "1")
            {
                rbtOpenFamily.Checked = true;
                rbtFamiliesInFolder.Checked = false;
            }
            else
            {
                rbtOpenFamily.Checked = false;
                rbtFamiliesInFolder.Checked = true;
            }

            // A project document cannot take the open-family mode, so folder mode is forced
            // whatever was saved.
            if (doc.IsFamilyDocument == false)
            {
                rbtOpenFamily.Enabled = false;
                rbtFamiliesInFolder.Checked = true;
            }

            // Attached after the Checked values above are set, so those assignments fire nothing;
            // EnableControls is then called once to match the controls to the chosen mode.
            rbtFamiliesInFolder.CheckedChanged += (sender, e) => EnableControls();
            rbtOpenFamily.CheckedChanged += (sender, e) => EnableControls();
            EnableControls();
            // Attached only after the grid is filled, so the initial fill does not run
            // UpdateListSelectedItems.
            dgv1.CellValueChanged += (sender, e) => HelpSetAddParametrs.UpdateListSelectedItems(dgv1, ref ListInfoSelectedRow, this, label1);

            var res = doc.Application.OpenSharedParameterFile();
            if (res != null)
            {
                string fopPath = res.Filename;
                // Setting the text fires tbxFOPPath_TextChanged, which reloads the names, rebuilds
                // the grid and empties ListInfoSelectedRow if the file exists.
                tbxFOPPath.Text = fopPath;
            }

            // Rebuilds the selection list from the grid once all loading is done.
            HelpSetAddParametrs.UpdateListSelectedItems(dgv1, ref ListInfoSelectedRow, this, label1);
        }

        private void FrmAddSharedParameters_FormClosing(object sender, FormClosingEventArgs e)
        {
            var config = new GARDELIX.Config("");
            config.Write("X", Location.X.ToString());
            config.Write("Y", Location.Y.ToString());

            // Each checked row is appended as name@group@instance@value@TypeValue#, e.g.
            // "Width@G@True@10@A#"; an empty value also blanks TypeValue, and a null instance cell
            // becomes "False".
            string varsdgv = "";
            for (int i = 0; i < dgv1.RowCount; i++)
            {
                var cellvalue = dgv1.Rows[i].Cells[0].Value;
                if (cellvalue != null)
                {
                    string varcheck = dgv1.Rows[i].Cells[0].Value.ToString();
                    // The checkbox value is compared by its text, so rows with null or false
                    // values are skipped.
                    if (varcheck == "True")
                    {
                        dgv1.Rows[i].Cells[0].Value = true;
                        string namepar = dgv1.Rows[i].Cells[1].Value as string;
                        string group = dgv1.Rows[i].Cells[2].Value as string;
                        string type = dgv1.Rows[i].Cells[4].Value as string;
                        string TypeValue = dgv1.Rows[i].Cells[5].Value as string;
                        if (string.IsNullOrEmpty(type)) TypeValue = "";

                        string instance = "";
                        if (dgv1.Rows[i].Cells[3].Value != null) instance = dgv1.Rows[i].Cells[3].Value.ToString();
                        else instance = "False";

                        varsdgv = varsdgv + namepar + "@" + group + "@" + instance + "@" + type + "@" + TypeValue + "#";
                    }
                }
            }
            // Written even when empty, which clears the selection saved before.
            config.Write("FrmAddSharedParametersdgv1", varsdgv);
            config.Write("FrmAddSharedParametersToFoldertbx1", tbx1.Text);
            if (rbtOpenFamily.Checked) config.Write("FrmAddSharedParametersFormatWork", "1");
            else config.Write("FrmAddSharedParametersFormatWork", "2");
        }

        /// <summary>
        /// Rebuilds cbx1 from tbx1; when the folder does not exist the list is only cleared.
        /// </summary>
        private void UpdateListFiles()
        {
            cbx1.Items.Clear();

            if (Directory.Exists(tbx1.Text))
            {
                List<string> filesfile = new List<string>();
                if (checkBox3.Checked)
                    filesfile = Directory.GetFiles(tbx1.Text, "*.rfa", SearchOption.AllDirectories).ToList();
                else
                    filesfile = Directory.GetFiles(tbx1.Text, "*.rfa", SearchOption.TopDirectoryOnly).ToList();

                // Only file names are kept, so files with the same name in different subfolders
                // show up as duplicate entries.
                var namefile = filesfile.Select(x => Path.GetFileName(x)).ToList();
                namefile.Sort();
                cbx1.Items.AddRange(namefile.ToArray());
                // Unticks the select-all box because the new items start unchecked.
                checkBox2.Checked = false;
            }
        }

        /// <summary>
        /// The folder controls are usable only in folder mode.
        /// </summary>
        private void EnableControls()
        {
            if (rbtOpenFamily.Checked)
            {
                tbx1.Enabled = false;
                btnSelect.Enabled = false;
                cbx1.Enabled = false;
                checkBox2.Enabled = false;
                checkBox3.Enabled = false;
            }
            else
            {
                tbx1.Enabled = true;
                btnSelect.Enabled = true;
                cbx1.Enabled = true;
                checkBox2.Enabled = true;
                checkBox3.Enabled = true;
            }
        }

        /// <summary>
        /// Runs whenever the text changes, including when the constructor sets it.
        /// </summary>
        private void tbxFOPPath_TextChanged(object sender, EventArgs e)
        {
            string path = tbxFOPPath.Text;
            if (File.Exists(path))
            {
                int error = 0;
                // This changes the shared parameter file of the Revit application itself, not just
                // of this form.
                doc.Application.SharedParametersFilename = path;
                AllSharedParametrsNames = HelpSetAddParametrs.GetParamatersFromFOP(doc, ref error).Select(x => x.Name).ToList();
                // On error the old names are kept in the field already replaced, but the grid and
                // selection stay as they were.
                if (error == 1) return;
                HelpSetAddParametrs.SetHistoryDGW(dgv1, AllSharedParametrsNames);
                // The old selection is dropped because the rebuilt grid may hold different
                // parameters.
                ListInfoSelectedRow = new List<InfoParameterAdd>();
            }
        }
    }
}
