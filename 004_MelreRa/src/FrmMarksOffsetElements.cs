using System.Collections.Generic;
using System.Windows.Forms;
using Autodesk.Revit.DB;

namespace MelreRa
{
    /// <summary>
    /// Марка смещённого набора: выбор марки "Семейство;Тип" из найденных для категории элемента
    /// </summary>
    public partial class FrmMarksOffsetElements : BimForm
    {
        public FrmMarksOffsetElements(Document doc, List<string> ListMarksNames)
        {
            _designerSize = new System.Drawing.Size(330, 110);
            InitializeComponent();
            KeyDown += (sender, e) => HelpForms.Form1_KeyDown(e, this);
            Location = HelpForms.Position();
            TR.TranslateForm(this);
            cbxMarks.Items.AddRange(ListMarksNames.ToArray());
            string saved = new GARDELIX.Config("").Read("FrmMarksOffsetElementscbxMarks", "");
            cbxMarks.Text = ListMarksNames.Contains(saved) ? saved : ListMarksNames[0];
            HelpForms.AutoSizeCombobox(cbxMarks);
        }

        private void FrmMarksOffsetElements_FormClosed(object sender, FormClosedEventArgs e)
        {
            GARDELIX.Config config = new GARDELIX.Config("");
            config.Write("X", Location.X.ToString());
            config.Write("Y", Location.Y.ToString());
            config.Write("FrmMarksOffsetElementscbxMarks", cbxMarks.Text);
        }
    }
}
