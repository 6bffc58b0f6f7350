using System.Drawing;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Point = System.Drawing.Point;
using View = Autodesk.Revit.DB.View;

namespace LannoVo
{
    /// <summary>
    /// Ширина столбцов спецификации: строка таблицы - ширина каждого столбца тела, мм
    /// </summary>
    public partial class FrmWightColumns : BimForm
    {
        public DataGridView dgv1;
        public Button btnOk;

        public FrmWightColumns(View v, Document doc)
        {
            _designerSize = new Size(500, 130);
            InitializeComponent();
            KeyDown += (sender, e) => HelpForms.Form1_KeyDown(e, this);
            Location = HelpForms.Position();
            TR.TranslateForm(this);
            FormClosing += (sender, e) =>
            {
                GARDELIX.Config config = new GARDELIX.Config("");
                config.Write("X", Location.X.ToString());
                config.Write("Y", Location.Y.ToString());
            };
            TableSectionData body = ((ViewSchedule)v).GetTableData().GetSectionData(SectionType.Body);
            for (int c = 0; c < body.NumberOfColumns; c++)
                dgv1.Columns.Add("c" + c, (c + 1).ToString());
            if (body.NumberOfColumns > 0)
                dgv1.Rows.Add(Enumerable.Range(0, body.NumberOfColumns).Select(c => (object)Math.Round(body.GetColumnWidth(c) * 304.8, 1)).ToArray());
        }

        private void InitializeComponent()
        {
            dgv1 = new DataGridView { Location = new Point(10, 10), Size = new Size(480, 70), Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right, AllowUserToAddRows = false, RowHeadersVisible = false };
            btnOk = new Button { Text = "Готово", Location = new Point(400, 90), Size = new Size(90, 30), Anchor = AnchorStyles.Bottom | AnchorStyles.Right, DialogResult = DialogResult.OK };
            Controls.AddRange(new Control[] { dgv1, btnOk });
            AcceptButton = btnOk;
            ClientSize = new Size(500, 130);
            KeyPreview = true;
            StartPosition = FormStartPosition.Manual;
            Name = "FrmWightColumns";
            Text = "Ширина столбцов";
        }
    }
}
