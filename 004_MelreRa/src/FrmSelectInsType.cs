using System.Collections.Generic;
using System.Windows.Forms;

namespace MelreRa
{
    /// <summary>
    /// Выбор типа и толщины (мм) изоляции для менеджера изоляции
    /// </summary>
    public partial class FrmSelectInsType : BimForm
    {
        public FrmSelectInsType(List<string> insTypes)
        {
            _designerSize = new System.Drawing.Size(330, 160);
            InitializeComponent();
            KeyDown += (sender, e) => HelpForms.Form1_KeyDown(e, this);
            Location = HelpForms.Position();
            TR.TranslateForm(this);
            cbxTypes.Items.AddRange(insTypes.ToArray());
            if (insTypes.Count != 0) cbxTypes.Text = insTypes[0];
            tbxDimIns.Text = new GARDELIX.Config("").Read("FrmSelectInsTypetbxDimIns", "10");
            FormClosed += (sender, e) => new GARDELIX.Config("").Write("FrmSelectInsTypetbxDimIns", tbxDimIns.Text);
        }
    }
}
