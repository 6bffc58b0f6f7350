using TorteVan;
using System.Windows.Forms;

namespace Torrefen
{
    public partial class FrmDataBaseUsers : BimForm
    {
        bool finit = true;
        string mail = "";
        public FrmDataBaseUsers(string email)
        {
            InitializeComponent();

            finit = false;
            mail = email;

            upgradeDateGridView();

            TorteVan.TR.TranslateForm(this);
        }

        /// <summary>
        /// обновить данные в таблице в диалоге
        /// </summary>
        private void upgradeDateGridView()
        {
            if (this.finit) return;

            string w = "";
            w = " user.email='" + DB.ReplaceSQLChars(this.mail) + "' ";
          
            this.ldataTableBS.DataSource = new LdataTable(w);
        }
    }
}
