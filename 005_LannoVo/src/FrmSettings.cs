using Autodesk.Revit.UI;
using Autodesk.Revit.DB;
using System.Collections.Generic;
using System.Windows.Forms;
using Autodesk.Windows;

namespace LannoVo
{
    public partial class FrmSettings : Form
    {
        private UIApplication uiapp;
        public FrmSettings(List<string> ltabs, List<RibbonTab> rtabs, UIApplication uiap, Document doc)
        {
            InitializeComponent();
            StartPosition = FormStartPosition.CenterParent;
            Text = ": " + TR.GT("Выберите видимые на ленте закладки");

            foreach (RibbonTab rt in rtabs) cbxl1.Items.Add( TR.GT(rt.Title));
            for (int i = 0; i < rtabs.Count; i++)
            {
                if (rtabs[i].IsVisible == true) cbxl1.SetItemChecked(i, true);
            }
        }

    }
}
