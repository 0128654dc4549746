// Stand-in for the Revit API (not the real Autodesk assembly): transactions keep their status only; a
// roll-back does not undo changes.
using System;
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public enum TransactionStatus
    {
        Uninitialized = 0,
        Started = 1,
        RolledBack = 2,
        Committed = 3
    }

    public class Transaction
    {
        private TransactionStatus _status = TransactionStatus.Uninitialized;

        public Transaction(Document document)
        {
            Document = document;
        }

        public Document Document { get; }

        public string Name { get; private set; }

        public TransactionStatus Start(string name)
        {
            Name = name;
            return Start();
        }

        public TransactionStatus Start()
        {
            if (_status == TransactionStatus.Started)
            {
                throw new InvalidOperationException("The transaction has already been started.");
            }
            Document.OpenTransactions++;
            return _status = TransactionStatus.Started;
        }

        public TransactionStatus Commit()
        {
            Finish(TransactionStatus.Committed);
            Document.Application?.OnTransactionCommitted(Document, Name);
            return _status;
        }

        public TransactionStatus RollBack() => Finish(TransactionStatus.RolledBack);

        public TransactionStatus GetStatus() => _status;

        private TransactionStatus Finish(TransactionStatus status)
        {
            if (_status != TransactionStatus.Started)
            {
                throw new InvalidOperationException("The transaction has not been started.");
            }
            Document.OpenTransactions--;
            return _status = status;
        }
    }

    public class ElementSet
    {
    }
}

namespace Autodesk.Revit.DB.Events
{
    public class DocumentChangedEventArgs : EventArgs
    {
        private readonly string _transactionName;

        internal DocumentChangedEventArgs(Document document, string transactionName)
        {
            Document = document;
            _transactionName = transactionName;
        }

        public Document Document { get; }

        public ICollection<string> GetTransactionNames() => new List<string> { _transactionName };
    }
}

namespace Autodesk.Revit.Attributes
{
    public enum TransactionMode
    {
        Manual = 1
    }

    public enum RegenerationOption
    {
        Manual = 1
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class TransactionAttribute : Attribute
    {
        public TransactionAttribute(TransactionMode mode)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class RegenerationAttribute : Attribute
    {
        public RegenerationAttribute(RegenerationOption option)
        {
        }
    }
}
