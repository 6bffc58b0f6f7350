using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace SolraTro
{
    /// <summary>
    /// Результат одной проверки набора для отчета
    /// </summary>
    public class ReportInfo
    {
        public string nameDoc { get; set; }
        public string namecheck { get; set; }
        public MappngCheck check { get; set; }
        public int countFilterEl { get; set; }
        public List<string> ListElemsNotGood { get; set; }

        public ReportInfo(string nameDoc, string namecheck, MappngCheck check, int countFilterEl, List<string> ListElemsNotGood)
        {
            this.nameDoc = nameDoc;
            this.namecheck = namecheck;
            this.check = check;
            this.countFilterEl = countFilterEl;
            this.ListElemsNotGood = ListElemsNotGood;
        }
    }

    /// <summary>
    /// Элементы, уже найденные по фильтру: фильтр не прогоняется по модели второй раз
    /// </summary>
    public class CashCheck
    {
        public RowFilterClass filter { get; set; }
        public List<Element> ListElByfilter { get; set; }

        public CashCheck(RowFilterClass filter, List<Element> ListElByfilter)
        {
            this.filter = filter;
            this.ListElByfilter = ListElByfilter;
        }
    }
}
