namespace TorteVan
{
    /// <summary>
    /// Причина отказа от отверстий; запись выполняет обработчик btnOk в RefuseHole
    /// </summary>
    public partial class FrmRefuseHole : BimForm
    {
        public FrmRefuseHole()
        {
            InitializeComponent();
            KeyDown += (sender, e) => HelpForms.Form1_KeyDown(e, this);
            Location = HelpForms.Position();
            TR.TranslateForm(this);
        }
    }
}
