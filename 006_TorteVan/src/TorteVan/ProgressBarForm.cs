namespace TorteVan
{
    /// <summary>
    /// Окно хода обработки с CustomProgressBar (процент на полосе)
    /// </summary>
    public partial class ProgressBarForm : BimForm
    {
        public ProgressBarForm()
        {
            InitializeComponent();
            TR.TranslateForm(this);
        }
    }
}
