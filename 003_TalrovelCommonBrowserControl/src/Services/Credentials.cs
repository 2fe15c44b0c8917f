using System;

namespace Talrovel.Common.BrowserControl.Services
{
    /// <summary>
    /// One stored login of the authentication dialog: the address and the user name and password
    /// entered for it.
    /// </summary>
    [Serializable]
    internal class Credentials
    {
        public string Url { get; set; }

        public string UserName { get; set; }

        public string Password { get; set; }
    }
}
