using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace SolraTro
{
    /// <summary>
    /// Выполняет запросы окна найденных элементов в контексте Revit через внешнее событие:
    /// окно задает элементы (InputData) и запрос (Request.Make), затем поднимает событие
    /// </summary>
    public class RequestHandlerModelCheck : IExternalEventHandler
    {
        private FormRequest m_request = new FormRequest();
        private List<Element> elems = new List<Element>();

        public FormRequest Request
        {
            get { return m_request; }
        }

        public string GetName()
        {
            return "Model Check External Event";
        }

        public void InputData(List<Element> _elems)
        {
            elems = _elems;
        }

        public void Execute(UIApplication uiapp)
        {
            UIDocument uidoc = uiapp.ActiveUIDocument;
            Document doc = uidoc.Document;
            List<ElementId> ids = elems.Where(x => x != null).Select(x => x.Id).ToList();
            RequestElementsBp request = Request.Take();
            // выделение не меняет модель и идет без транзакции
            if (request == RequestElementsBp.selectElements)
            {
                uidoc.Selection.SetElementIds(ids);
                return;
            }
            if (request != RequestElementsBp.isolateElements && request != RequestElementsBp.hideElements && request != RequestElementsBp.returnElements) return;
            using (Transaction trans = new Transaction(doc))
            {
                trans.Start("DorriTia_Bim" + TR.GT(" Найденные элементы на виде"));
                if (request == RequestElementsBp.isolateElements)
                    doc.ActiveView.IsolateElementsTemporary(ids);
                if (request == RequestElementsBp.hideElements)
                    doc.ActiveView.HideElementsTemporary(ids);
                if (request == RequestElementsBp.returnElements)
                    doc.ActiveView.DisableTemporaryViewMode(TemporaryViewMode.TemporaryHideIsolate);
                trans.Commit();
            }
        }
    }

    /// <summary>
    /// Один ждущий запрос, общий для окна и обработчика; новый Make заменяет невыполненный
    /// </summary>
    public class FormRequest
    {
        private int m_request = -1;

        public RequestElementsBp Take()
        {
            return (RequestElementsBp)Interlocked.Exchange(ref m_request, -1);
        }

        public void Make(RequestElementsBp request)
        {
            Interlocked.Exchange(ref m_request, (int)request);
        }
    }
}
