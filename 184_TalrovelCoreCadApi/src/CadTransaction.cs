/*
 * Groups drawing changes into undo blocks through a static counter shared by every instance. Only
 * the outermost begin opens the drawing's undo block, and only the commit or rollback that brings
 * the count back to zero closes it. A rollback at that level also undoes the block. Use it in a
 * using statement and call CommitTransaction before disposal, because Dispose rolls back anything
 * not committed.
 */
using System;

namespace Talrovel.Core.CadApi {        
    public class CadTransaction : IDisposable {
        
        public CadTransaction(IDrawing cadDocument) {
            this.CadDocument = cadDocument;
            this.BeginTransaction();
        }

        /// <summary>
        /// Static, so the count covers all instances and all drawings together.
        /// </summary>
        public static int TransactionsStarted { get; private set; }
        public IDrawing CadDocument { get; private set; }

        public void BeginTransaction() {
            TransactionsStarted++;
            if (TransactionsStarted == 1) {
                this.CadDocument.BeginUndoBlock();
            }
        }

        public void CommitTransaction() {
            TransactionsStarted--;
            this._committed = true;
            if (TransactionsStarted == 0) {
                this.CadDocument.EndUndoBlock();
            }
        }

        public void RollbackTransaction() {
            if (TransactionsStarted == 0) {
                throw new InvalidOperationException("Rollback nur während einer laufenden Transaction möglich.");
            }

            // An inner rollback only lowers the count. The undo happens only when the outermost
            // level closes.
            TransactionsStarted--;
            this._committed = true;
            if (TransactionsStarted == 0) {
                this.CadDocument.EndUndoBlock();
                this.CadDocument.UndoLastOperation();
            }
        }

        public void Dispose() {
            if (!this._committed) {
                this.RollbackTransaction();
            }
        }

        private bool _committed;
    }
}
