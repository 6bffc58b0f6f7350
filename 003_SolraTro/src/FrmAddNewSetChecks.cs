namespace SolraTro
{
    /// <summary>
    /// Имя набора проверок; go - имя подтверждено кнопкой
    /// </summary>
    public partial class FrmAddNewSetChecks : BimForm
    {
        public bool go = false;

        public FrmAddNewSetChecks(string nameSet)
        {
            InitializeComponent();
            KeyDown += (sender, e) => HelpForms.Form1_KeyDown(e, this);
            Location = HelpForms.Position();
            TR.TranslateForm(this);
            tbxNameCheck.Text = nameSet;
            btnOk.Click += (sender, e) => go = true;
        }
    }
}
