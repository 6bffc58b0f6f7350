using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace BIMInstall
{
    public partial class Win1 : Form
    {
        private string Text_S;
        List<string> LanguageIcon = new List<string>();
        List<string> LanguageAbbr = new List<string>();
        public Win1()
        {
            InitializeComponent();
            Text_S = Common.GetValueByParamSection("Common", "PluginName", Global.Ilist);            
            this.Text = Text_S;
            if (Global.Language == "RU")
            {
                LangName.Text = "Русский";
                LangIcon.Image = Properties.Resources.ru_circle_32;
            }
            if (Global.Language == "EN")
            {
                LangName.Text = "English";
                LangIcon.Image = Properties.Resources.gb_circle_32;
            }
            if (Global.Language == "SP")
            {
                LangName.Text = "Español";
                LangIcon.Image = Properties.Resources.es_circle_32;
            }
            SetTextByLang();

            List<string> Langs = new List<string>() { "English", "Español", "Русский", };
            this.LangName.Items.AddRange(Langs.ToArray());
            this.TopMost = true;
        }

        private void SetTextByLang()
        {
            T1.Text = TR.GT("Вас приветствует мастер установки");
            T4.Text = TR.GT("Выберите язык");
            BDown.Text = TR.GT("< Назад");
            BUp.Text = TR.GT("Далее >");
            BCancel.Text = TR.GT("Отмена");
            T2.Text = TR.GT(Text_S);
            T3.Text = TR.GT("Установщик проведет вас через все этапы установки плагина на вашем компьютере");
            T5.Text = TR.GT("ВНИМАНИЕ! Данная программа защищена законами об авторских правах и международными соглашениями.  Незаконное воспроизведение или распространение данной программы или ее части влечет гражданскую или уголовную ответственность.");
            this.Text = TR.GT(Text_S);
        }

        private void BCancel_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void LangName_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.LangName.Text == "Русский")
            {
                this.LangIcon.Image = Properties.Resources.ru_circle_32;
                new HT().SetLan("RU");
                Global.Language = "RU";
            }
            if (this.LangName.Text == "English")
            {
                this.LangIcon.Image = Properties.Resources.gb_circle_32;
                new HT().SetLan("EN");
                Global.Language = "EN";
            }
            if (this.LangName.Text == "Español")
            {
                this.LangIcon.Image = Properties.Resources.es_circle_32;
                new HT().SetLan("SP");
                Global.Language = "SP";
            }
            SetTextByLang();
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
                Win2 wi = new Win2();
                Global.AddWindow(wi);
                this.Hide();
                wi.Show();
            }
        }

        private void Win1_FormClosed(object sender, FormClosedEventArgs e)
        {
            Application.Exit();
        }
    }
}
