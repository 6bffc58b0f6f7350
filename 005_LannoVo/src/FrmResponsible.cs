/*
 * Takes a responsible person or section as free text and, on confirmation, records it for every
 * clash pair selected in the FrmClash grid by calling WorkSharingClash.SetResponsible once per
 * row, then closes the dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Autodesk.Revit;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using System.Xml.Serialization;

namespace LannoVo
{
    public partial class FrmResponsible : BimForm
    {
        FrmClash f1;

        public FrmResponsible(FrmClash _f1)
        {
            _designerSize = new Size(341, 241);
            this.InitializeComponent();
            this.Location = HelpForms.Position();
            TR.TranslateForm(this);
            f1 = _f1;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
             string responsible = tbxComment.Text;
             DataGridViewSelectedRowCollection selectedRows = f1.dgvTableClash.SelectedRows;
             // An empty selection writes nothing but still closes the dialog. Each row is written
             // separately, so two selected rows mean two full journal reads and saves, or two
             // database round trips, and each call refreshes f1.lastUpdateJournal by reference.
             if (selectedRows != null && selectedRows.Count != 0)
             {
                 foreach (DataGridViewRow row in selectedRows)
                 {
                     string id1 = row.Cells["id1"].Value.ToString();
                     string id2 = row.Cells["id2"].Value.ToString();
                     WorkSharingClash.SetResponsible(id1, id2, responsible, f1.pathSimplePath.Text, ref f1.lastUpdateJournal, f1);
                 }
             }
             this.Close();
            }   
    }
}
