// Stand-in for the BricsCAD/Teigha .NET API (TD_Mgd.dll, namespace Teigha.DatabaseServices): the
// open-close transaction, which opens objects like a transaction but stands outside the manager's
// stack of nested transactions, so it can be started and ended at any time.
namespace Teigha.DatabaseServices {
    public class OpenCloseTransaction : Transaction {
        internal OpenCloseTransaction(TransactionManager manager) : base(manager) { }
    }

    public partial class TransactionManager {
        public OpenCloseTransaction StartOpenCloseTransaction() => new OpenCloseTransaction(this);
    }
}
