/*
 * Modal list of elements that could not be processed; the constructor joins the given strings with
 * commas into the multiline text box, so ids 101 and 205 show as "101,205".
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace LannoVo
{
    public partial class FrmLevelToParameterErros : BimForm
    {
        public FrmLevelToParameterErros(List<string> ErrorSpisok)
        {
            _designerSize = new Size(329, 291);
            InitializeComponent();
            KeyDown += (sender, e) => HelpForms.Form1_KeyDown(e, this);
            Location = HelpForms.Position();
            TR.TranslateForm(this);
            tbx1.Text = String.Join(",", ErrorSpisok.ToArray());
        }
    }
}
