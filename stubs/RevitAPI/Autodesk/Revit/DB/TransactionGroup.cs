// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.TransactionGroup.
using System;

namespace Autodesk.Revit.DB
{
    public class TransactionGroup : IDisposable
    {
        readonly Document document;
        Action restore;
        TransactionStatus status = TransactionStatus.Uninitialized;
        string name;

        public TransactionGroup(Document document) : this(document, "") { }
        public TransactionGroup(Document document, string name) { this.document = document; this.name = name; }
        public bool IsValidObject => true;
        public string GetName() => name;
        public void SetName(string name) => this.name = name;
        public TransactionStatus GetStatus() => status;
        public bool HasStarted() => status == TransactionStatus.Started;
        public bool HasEnded() => status == TransactionStatus.Committed || status == TransactionStatus.RolledBack;

        public TransactionStatus Start()
        {
            if (document.openTransaction != null) throw new Autodesk.Revit.Exceptions.InvalidOperationException("A transaction group cannot start inside a transaction.");
            restore = document.Snapshot();
            return status = TransactionStatus.Started;
        }
        public TransactionStatus Start(string transactionName) { name = transactionName; return Start(); }
        public TransactionStatus Commit() => End(TransactionStatus.Committed);
        public TransactionStatus Assimilate() => End(TransactionStatus.Committed);
        public TransactionStatus RollBack()
        {
            End(TransactionStatus.RolledBack);
            restore();
            return status;
        }
        TransactionStatus End(TransactionStatus result)
        {
            if (status != TransactionStatus.Started) throw new Autodesk.Revit.Exceptions.InvalidOperationException("The transaction group has not been started.");
            if (document.openTransaction != null) throw new Autodesk.Revit.Exceptions.InvalidOperationException("A transaction inside the group is still open.");
            return status = result;
        }

        public void Dispose() { if (status == TransactionStatus.Started && document.openTransaction == null) RollBack(); }
    }
}
