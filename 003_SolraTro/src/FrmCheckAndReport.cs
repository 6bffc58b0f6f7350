using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using GARDELIX;

namespace SolraTro
{
    /// <summary>
    /// Запуск проверок выбранного набора и отчет в Excel или TXT (с сохранением в папку)
    /// </summary>
    public partial class FrmCheckAndReport : BimForm
    {
        public FrmModelCheck frmModelCheck;

        public FrmCheckAndReport(FrmModelCheck _frmModelCheck)
        {
            InitializeComponent();
            KeyDown += (sender, e) => HelpForms.Form1_KeyDown(e, this);
            Location = HelpForms.Position();
            TR.TranslateForm(this);
            frmModelCheck = _frmModelCheck;
            btnSelectFolder.Click += (sender, e) => HelpForms.btnSelectFolder(tbxPathToSave);
            Config config = new Config("");
            tbxPathToSave.Text = config.Read("FrmCheckAndReporttbxPathToSave", "");
            tbsNameFile.Text = config.Read("FrmCheckAndReporttbsNameFile", TR.GT("Отчет о проверке параметров"));
            chbxSaveInFolder.Checked = config.Read("FrmCheckAndReportchbxSaveInFolder", "Нет") == "Да";
            chbxCloseReport.Checked = config.Read("FrmCheckAndReportchbxCloseReport", "Нет") == "Да";
            if (config.Read("FrmCheckAndReportReport", "1") == "1") rbtExcel.Checked = true;
            else rbtTxt.Checked = true;
            btnOk.Click += (sender, e) =>
            {
                List<ReportInfo> ListReportInfos = GetReportInfos();
                if (ListReportInfos.Count == 0) return;
                if (rbtExcel.Checked) ExportCheckModel.ExportToExcel(ListReportInfos, this);
                else ExportCheckModel.ExportToTxt(ListReportInfos, this);
            };
            FormClosing += (sender, e) =>
            {
                config.Write("X", Location.X.ToString());
                config.Write("Y", Location.Y.ToString());
                config.Write("FrmCheckAndReporttbxPathToSave", tbxPathToSave.Text);
                config.Write("FrmCheckAndReporttbsNameFile", tbsNameFile.Text);
                config.Write("FrmCheckAndReportchbxSaveInFolder", chbxSaveInFolder.Checked ? "Да" : "Нет");
                config.Write("FrmCheckAndReportchbxCloseReport", chbxCloseReport.Checked ? "Да" : "Нет");
                config.Write("FrmCheckAndReportReport", rbtExcel.Checked ? "1" : "2");
            };
        }

        /// <summary>
        /// Каждая проверка набора: сколько элементов нашел фильтр и Id тех, что не прошли условие.
        /// Фильтр прогоняется по модели один раз на весь набор (CashCheck)
        /// </summary>
        public List<ReportInfo> GetReportInfos()
        {
            List<ReportInfo> ListReportInfos = new List<ReportInfo>();
            string path = frmModelCheck.pathToFolder.Text;
            CheckInfo checkInfo = WorkWithXML.GetModelChecksDorriTia(path).ListChecks.Where(x => x.nameCheck == frmModelCheck.cbxSetChecks.Text).FirstOrDefault();
            if (checkInfo == null)
            {
                MessageBox.Show(TR.GT("Не выбран набор проверок!"));
                return ListReportInfos;
            }
            Document doc = frmModelCheck.doc;
            List<CashCheck> ListCash = new List<CashCheck>();
            foreach (MappngCheck mappngCheck in checkInfo.ListMappngChecks)
            {
                List<Element> ListElemsNotGood = HelperWithSetsChecks.GetElements(frmModelCheck.rbtAllModel.Checked, mappngCheck, doc, path, false,
                    doc.ActiveView?.Name, ref ListCash, false, out List<Element> ListElemsGood, true);
                ListReportInfos.Add(new ReportInfo(doc.Title, checkInfo.nameCheck, mappngCheck, ListElemsGood.Count, ListElemsNotGood.Select(x => x.Id.ToString()).ToList()));
            }
            return ListReportInfos;
        }
    }
}
