/*
 * Serializable holder for the credential array written to isolated storage.
 */
using System;

namespace Talrovel.Common.BrowserControl.Services
{
    [Serializable]
    internal class IsolatedStorageData
    {
        public Credentials[] StorageData { get; set; }
    }
}
