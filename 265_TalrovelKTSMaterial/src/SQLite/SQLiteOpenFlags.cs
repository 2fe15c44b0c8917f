using System;

namespace SQLite
{
    /// <summary>
    /// Flags for opening the database connection.
    /// </summary>
    [Flags]
    public enum SQLiteOpenFlags
    {
        /// <summary>
        /// öffnet ReadOnly
        /// </summary>
        ReadOnly = 1,

        /// <summary>
        /// öffnet ReadWrite
        /// </summary>
        ReadWrite = 2,

        /// <summary>
        /// erstellt die Datenbank, falls sie nicht existiert
        /// </summary>
        Create = 4,

        /// <summary>
        /// The database can be used by multiple threads simultaneously
        /// </summary>
        NoMutex = 0x00008000,

        /// <summary>
        /// The database is operated in serialized mode
        /// </summary>
        FullMutex = 0x00010000,

        /// <summary>
        /// The database is allowed to be shared between threads
        /// </summary>
        SharedCache = 0x00020000,

        /// <summary>
        /// The database connection is opened with its own private cache
        /// </summary>
        PrivateCache = 0x00040000,
        
        // --> iOS 9 and higher
        ProtectionComplete = 0x00100000,
        // --> iOS 9 and higher
        ProtectionCompleteUnlessOpen = 0x00200000,
        // --> iOS 9 and higher
        ProtectionCompleteUntilFirstUserAuthentication = 0x00300000,
        // --> iOS 9 and higher
        ProtectionNone = 0x00400000,
    }
}
