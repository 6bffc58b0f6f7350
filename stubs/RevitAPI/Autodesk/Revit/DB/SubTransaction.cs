// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.SubTransaction.
using System;

namespace Autodesk.Revit.DB
{
    public class SubTransaction : IDisposable
    {
        readonly Document document;
        Action restore;
        TransactionStatus status = TransactionStatus.Uninitialized;

        public SubTransaction(Document document) { this.document = document; }
        public bool IsValidObject => true;
        public TransactionStatus GetStatus() => status;
        public bool HasStarted() => status == TransactionStatus.Started;
        public bool HasEnded() => status == TransactionStatus.Committed || status == TransactionStatus.RolledBack;

        public TransactionStatus Start()
        {
            if (document.openTransaction == null) throw new Autodesk.Revit.Exceptions.InvalidOperationException("A sub-transaction can only be started inside a transaction.");
            restore = document.Snapshot();
            return status = TransactionStatus.Started;
        }
        public TransactionStatus Commit()
        {
            if (status != TransactionStatus.Started) throw new Autodesk.Revit.Exceptions.InvalidOperationException("The sub-transaction has not been started.");
            return status = TransactionStatus.Committed;
        }
        public TransactionStatus RollBack()
        {
            if (status != TransactionStatus.Started) throw new Autodesk.Revit.Exceptions.InvalidOperationException("The sub-transaction has not been started.");
            restore();
            return status = TransactionStatus.RolledBack;
        }
        public void Dispose() { if (status == TransactionStatus.Started) RollBack(); }
    }
}
