// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.FailuresAccessor.
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    // В заглушке нет предупреждений и ошибок: список сообщений пуст
    public class FailuresAccessor
    {
        readonly List<FailureMessageAccessor> messages = new List<FailureMessageAccessor>();
        readonly Document document;
        readonly string transactionName;
        public FailuresAccessor(Document document, string transactionName) { this.document = document; this.transactionName = transactionName; }
        public Document GetDocument() => document;
        public string GetTransactionName() => transactionName;
        public IList<FailureMessageAccessor> GetFailureMessages() => messages;
        public void DeleteAllWarnings() => messages.Clear();
        public void DeleteWarning(FailureMessageAccessor failure) => messages.Remove(failure);
        public FailureSeverity GetSeverity() => FailureSeverity.None;
    }
}
