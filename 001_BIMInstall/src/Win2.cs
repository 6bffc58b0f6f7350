using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace BIMInstall
{
    public partial class Win2 : Form
    {
        private string Text_S;
        List<string> LanguageLic = new List<string>();
        List<string> LanguageAbbr = new List<string>();
        public Win2()
        {
            InitializeComponent();
            string title = Common.GetValueByParamSection("Common", "PluginName", Global.Ilist);
            Text_S = title;
            SetTextByLang();
        }

        private void SetTextByLang()
        {
            T1.Text = TR.GT("Лицензионное соглашение");
            T5.Text = TR.GT("Принимаю");
            T4.Text = TR.GT("Не принимаю");
            BDown.Text = TR.GT("< Назад");
            BUp.Text = TR.GT("Далее >");
            BCancel.Text = TR.GT("Отмена");
            this.Text = TR.GT(Text_S);
            T2.Text = TR.GT("Прочтите, пожалуйста, это лицензионное соглашение.  Если вы принимаете условия лицензионного соглашения, выберите вариант Принимаю и нажмите кнопку Далее. В противном случае нажмите кнопку Отмена.");
        }

        private void BCancel_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void T4_Click(object sender, EventArgs e)
        {
            T4.Checked = true;
            T5.Checked = false;
            BUp.Enabled = false;
        }

        private void T5_Click(object sender, EventArgs e)
        {
            T5.Checked = true;
            T4.Checked = false;
            BUp.Enabled = true;
        }

        private void BDown_Click(object sender, EventArgs e)
        {
            Form prevForm = Global.GetPrevWindow();
            if (prevForm != null)
            {
                this.Hide();
                prevForm.Show();
            }
        }

        private void Win2_FormClosed(object sender, FormClosedEventArgs e)
        {
            Application.Exit();
        }

        private void Win2_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                int pos = 0;
                SetTextByLang();
                string[] values = Common.GetValueByParamSection("Language", "Abbreviation", Global.Ilist).Split(';');
                int j = 0;
                foreach (string v in values)
                {
                    if (Global.Language == v)
                        pos = j;
                    this.LanguageAbbr.Add(v);
                    j++;
                }

                string[] values1 = Common.GetValueByParamSection("Language", "LicenseFile", Global.Ilist).Split(';');
                foreach (string v in values1)
                {
                    this.LanguageLic.Add(v);
                }
                if (pos < LanguageLic.Count)
                {
                    string fileName = Global.RootPath + LanguageLic[pos];
                    if (File.Exists(fileName))
                        this.T3.LoadFile(fileName, RichTextBoxStreamType.RichText);
                }
            }
        }

        private void BUp_Click(object sender, EventArgs e)
        {
            Form nextForm = Global.GetNextWindow();
            if (nextForm != null)
            {
                this.Hide();
                nextForm.Show();
            }
            else
            {
                Win3 wi = new Win3();
                Global.AddWindow(wi);
                this.Hide();
                wi.Show();
            }
        }
    }
}
