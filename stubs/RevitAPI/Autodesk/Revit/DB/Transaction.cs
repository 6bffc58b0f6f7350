// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.Transaction.
using System;

namespace Autodesk.Revit.DB
{
    public class Transaction : IDisposable
    {
        readonly Document document;
        Action restore;
        System.Collections.Generic.Dictionary<Element, Tuple<double[], object[], System.Collections.Generic.Dictionary<Parameter, object>>> before;
        TransactionStatus status = TransactionStatus.Uninitialized;
        FailureHandlingOptions options = new FailureHandlingOptions();
        string name;

        public Transaction(Document document) : this(document, "") { }
        public Transaction(Document document, string name) { this.document = document; this.name = name; }
        public bool IsValidObject => true;
        public string GetName() => name;
        public void SetName(string name) => this.name = name;
        public TransactionStatus GetStatus() => status;
        public bool HasStarted() => status == TransactionStatus.Started;
        public bool HasEnded() => status == TransactionStatus.Committed || status == TransactionStatus.RolledBack;

        // Как в Revit: в документе одна открытая транзакция
        public TransactionStatus Start()
        {
            if (string.IsNullOrEmpty(name)) throw new Autodesk.Revit.Exceptions.InvalidOperationException("The transaction has no name.");
            if (document.openTransaction != null) throw new Autodesk.Revit.Exceptions.InvalidOperationException("Starting a new transaction is not permitted. Another transaction has already started.");
            document.openTransaction = this;
            restore = document.Snapshot();
            before = UpdaterRegistry.State(document);
            return status = TransactionStatus.Started;
        }
        public TransactionStatus Start(string transactionName) { name = transactionName; return Start(); }

        public TransactionStatus Commit()
        {
            if (status != TransactionStatus.Started) throw new Autodesk.Revit.Exceptions.InvalidOperationException("The transaction has not been started.");
            // апдейтеры выполняются внутри фиксируемой транзакции
            UpdaterRegistry.Execute(document, before);
            document.openTransaction = null;
            return status = TransactionStatus.Committed;
        }
        public TransactionStatus Commit(FailureHandlingOptions options) => Commit();

        public TransactionStatus RollBack()
        {
            if (status != TransactionStatus.Started) throw new Autodesk.Revit.Exceptions.InvalidOperationException("The transaction has not been started.");
            restore();
            document.openTransaction = null;
            return status = TransactionStatus.RolledBack;
        }
        public TransactionStatus RollBack(FailureHandlingOptions options) => RollBack();

        public void Dispose() { if (status == TransactionStatus.Started) RollBack(); }
    }
}
