using System;

namespace Talrovel.Studio.Engine.CommandModel
{
    /// <summary>
    /// Transaktion, in der ein Kommando ausgeführt wird.
    /// </summary>
    public interface ITransaction : IDisposable
    {
        void BeginTransaction();

        /// <summary>
        /// StudioCommand calls this only after execution succeeded and before the transaction is
        /// disposed.
        /// </summary>
        void CommitTransaction();

        void RollbackTransaction();
    }
}
