/*
 * Exposes the WinINet Internet connection check to managed code through platform invoke.
 */
using System.Runtime.InteropServices;

namespace Talrovel.Studio.StartPage
{
    internal class NativeMethods
    {
        /// <summary>
        /// Returns true when Windows reports a connection; Description receives state flags and
        /// ReservedValue must be zero.
        /// </summary>
        [DllImport("wininet.dll", EntryPoint = "InternetGetConnectedState")]
        internal static extern bool InternetGetConnectedState(out int Description, int ReservedValue);
    }
}
