using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.UI;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Mechanical;
using Autodesk.Revit.Attributes;
using Autodesk.Windows;

namespace LannoVo
{
    [Transaction(TransactionMode.Manual)]
    public class Settings : IExternalCommand
    {
        private UIDocument uidoc;
        private FrmSettings f1;
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            UIApplication uiapp = commandData.Application;
            uidoc = uiapp.ActiveUIDocument;

            // Проверка активации
            string appname = "LannoVo";
            int lic = Torrefen.LicWorker.IsLicValid(appname);
            if (Math.Abs(lic) != 1 && lic != 2 && lic != 3)
            {
                Torrefen.FActivateN f2 = new Torrefen.FActivateN(appname);
                f2.ShowDialog();
                f2.Dispose();
                return Result.Failed;
            }

            List<string> r = new List<string>();
            List<RibbonTab> stabs = new List<RibbonTab>();
            foreach (RibbonTab rt in ComponentManager.Ribbon.Tabs)
            {
                if (rt.Name !=null && rt.Name != TR.GT("BS • Общие")) {
                    r.Add(rt.Name);
                    stabs.Add(rt);
                }
            }
            f1 = new FrmSettings(r, stabs, uiapp, uidoc.Document);
            f1.btnOk.Click += new System.EventHandler(Ok_Click);
            f1.ShowDialog();
            return Result.Succeeded;
        }

        private void Ok_Click(object sender, EventArgs e)
        {
            List<string> sel = new List<string>();
            foreach (object ob in f1.cbxl1.CheckedItems) {
                sel.Add(ob.ToString());
            }
            foreach (RibbonTab tab in ComponentManager.Ribbon.Tabs)
            {
                if (sel.Contains(tab.Title))
                {
                    tab.IsVisible = true;
                    continue;
                }
                // все иные вкладки TR.GT('BS • Общие') невидимы
                if (tab.Name!=null && tab.Description != "BS_Common") {
                    tab.IsVisible = false;
                }
            }
            // переводим все кнопки
            RibbonControl ribbon = ComponentManager.Ribbon;
            foreach (RibbonTab tab in ribbon.Tabs)
            {
                if (TR.GT(tab.Id) == TR.GT("BS • Общие"))
                    {
                    foreach (Autodesk.Windows.RibbonPanel panel in tab.Panels)
                    {
                        Autodesk.Windows.RibbonItemCollection items = panel.Source.Items;
                        foreach (Autodesk.Windows.RibbonItem item in items)
                        {
                            if (item is Autodesk.Windows.RibbonButton)
                            {
                                Autodesk.Windows.RibbonButton b = (Autodesk.Windows.RibbonButton)item;
                                b.Text = TR.GT(b.Text);
                            }
                        }
                    }
                }
            }
        }
    }
}
