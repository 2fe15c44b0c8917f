/*
 * Extends the sqlite-net connection with a private monitor object so one connection can be shared
 * across threads. Lock enters the monitor and returns a wrapper whose Dispose exits it. The
 * intended pattern is a using block around each piece of database work, and any other thread
 * calling Lock waits until that block ends.
 */
namespace SQLite
{
    using System;
    using System.Threading;

    /// <summary>
    /// A connection with the lock wrapper in its underlying SQLite data type.
    /// </summary>
    internal class SQLiteConnectionWithLock : SQLiteConnection
    {
        #region Fields.

        /// <summary>
        /// The lock point.
        /// </summary>
        private readonly object _lockPoint = new object();

        #endregion

        #region Constructors and Destructors.

        /// <summary>
        /// Initializes a new instance of the <see cref="SQLiteConnectionWithLock"/> class.
        /// </summary>
        /// <param name="connectionString">
        /// The connection string.
        /// </param>
        public SQLiteConnectionWithLock(SQLiteConnectionString connectionString)
            : base(connectionString.DatabasePath, connectionString.StoreDateTimeAsTicks)
        {
        }

        #endregion

        #region Public Methods and Operators.

        /// <summary>
        /// Locks this instance.
        /// </summary>
        /// <returns>
        /// The <see cref="IDisposable"/>.
        /// </returns>
        public IDisposable Lock()
        {
            // Each call makes a new wrapper that already holds the monitor when it is returned.
            // Monitor is reentrant, so one thread may nest Lock calls, but each wrapper must be
            // disposed once to release its own entry.
            return new LockWrapper(this._lockPoint);
        }

        #endregion

        /// <summary>
        /// The lock wrapper.
        /// </summary>
        private class LockWrapper : IDisposable
        {
            #region Fields.

            /// <summary>
            /// The lock point.
            /// </summary>
            private readonly object _lockPoint;

            #endregion

            #region Constructors and Destructors.

            /// <summary>
            /// Initializes a new instance of the <see cref="LockWrapper"/> class.
            /// </summary>
            /// <param name="lockPoint">
            /// The lock point.
            /// </param>
            public LockWrapper(object lockPoint)
            {
                this._lockPoint = lockPoint;
                // The field is assigned before entering, so Dispose exits the same object that was
                // entered.
                Monitor.Enter(this._lockPoint);
            }

            #endregion

            #region Public Methods and Operators.

            /// <summary>
            /// The dispose method.
            /// </summary>
            public void Dispose()
            {
                // This must run on the thread that called Lock, because Monitor.Exit throws
                // SynchronizationLockException on a thread that does not own the lock.
                Monitor.Exit(this._lockPoint);
            }

            #endregion
        }
    }
}
