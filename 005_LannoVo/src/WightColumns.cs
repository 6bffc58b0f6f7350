/*
 * Revit command that sets the widths of the active schedule's body columns from values typed into
 * FrmWightColumns. Execute checks the licence, logs one use and refuses any active view that is
 * not a schedule. It then wires the form's OK button to Ok_Click and shows the form modally.
 * Ok_Click reads the view, document and form from fields that Execute fills before the form is
 * shown.
 */
using System;
using System.Linq;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.ApplicationServices;
using System.Windows.Forms;

namespace LannoVo
{
    [Transaction(TransactionMode.Manual)]
    public class WightColumns : IExternalCommand
    {
        UIDocument uidoc;
        Document doc;
        FrmWightColumns f1;
        /// <summary>
        /// Kept as fields because Ok_Click runs later as an event handler and needs them.
        /// </summary>
        Autodesk.Revit.DB.View v;

        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            UIApplication uiApp = commandData.Application;
            uidoc = uiApp.ActiveUIDocument;
            Autodesk.Revit.ApplicationServices.Application app = uiApp.Application;
            doc = uidoc.Document;

            #region Лицензия
            string Name = "LannoVo";
            int num = Torrefen.LicWorker.IsLicValid(Name);
            if (Math.Abs(num) != 1 & num != 2 & num != 3)
            {
                Torrefen.FActivateN fform = new Torrefen.FActivateN(Name);
                fform.ShowDialog();
                fform.Dispose();
                return Result.Failed;
            }

            #endregion

            ElriBex.StatPlugin sp = new ElriBex.StatPlugin();
            sp.dat = DateTime.Now.Date; // текущая дата
            sp.cnt = 1;
            sp.pluginname = "1.Общие: Ширина столбцов";
            ElriBex.DBStat.SaveStatPlugin(sp);

            v = doc.ActiveView;
            
            // Проверяем является ли активное окно спеификацией
            try
            {
                // The category id is turned into its number as text and parsed back as a
                // BuiltInCategory. A view with no category throws and lands in the catch, which
                // gives the same message.
                Autodesk.Revit.DB.BuiltInCategory builtIn =
                (Autodesk.Revit.DB.BuiltInCategory)
                Enum.Parse(typeof(Autodesk.Revit.DB.BuiltInCategory),
                Convert.ToString(v.Category.Id));
                if (builtIn != Autodesk.Revit.DB.BuiltInCategory.OST_Schedules)
                {
                    System.Windows.Forms.MessageBox.Show(TR.GT("Активный лист это не спецификация!"));
                    return Result.Succeeded;
                }
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show(TR.GT("Активный лист это не спецификация!"));
                return Result.Succeeded;
            }

            f1 = new FrmWightColumns(v, doc);
            // Subscribed before ShowDialog so clicks arrive while the modal form is open.
            f1.btnOk.Click += Ok_Click;
            f1.ShowDialog();
            
            return Result.Succeeded;
        }

        private void Ok_Click(object sender, EventArgs e)
        {
            using (Transaction transaction = new Transaction(doc))
            {
                transaction.Start("LannoVo" + TR.GT(" Изменение щирины столбцов"));
                ViewSchedule vs = v as ViewSchedule;
    
                TableSectionData hb = vs.GetTableData().GetSectionData(SectionType.Body);
                int c = 0;
                // Grid column c sets schedule body column c, so the grid's columns must line up
                // with the body's columns in order.
                while(c< f1.dgv1.Columns.Count)
                {
                    // Row 0 holds one width in millimetres for each schedule column. Either a comma
                    // or a dot is accepted as the decimal separator; if a width fails to parse, the
                    // transaction is not committed and nothing is changed.
                    string widthText = Convert.ToString(f1.dgv1.Rows[0].Cells[c].Value, System.Globalization.CultureInfo.InvariantCulture).Replace(',', '.');
                    if (!double.TryParse(widthText, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out double width))
                    {
                        MessageBox.Show(TR.GT("Неверно задана ширина столбца!"));
                        return;
                    }
                    // Revit stores lengths in feet, so millimetres are divided by 304.8. For
                    // example, 50 becomes about 0.164, and "25,5" becomes 25.5 and then about
                    // 0.0837.
                    hb.SetColumnWidth(c, width/304.8);
                    c++;
                }
                transaction.Commit();
            }
        }


    }
}
