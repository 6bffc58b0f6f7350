namespace TorteVan
{
    /// <summary>
    /// Текст комментария к отверстиям; запись выполняет обработчик btnOk в AddComment
    /// </summary>
    public partial class FrmAddComment : BimForm
    {
        public FrmAddComment()
        {
            InitializeComponent();
            KeyDown += (sender, e) => HelpForms.Form1_KeyDown(e, this);
            Location = HelpForms.Position();
            TR.TranslateForm(this);
        }
    }
}
