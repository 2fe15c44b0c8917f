/*
 * Exposes the user32 GetWindowLong and SetWindowLong functions to managed code, so that a value
 * stored with a window handle can be read or replaced by index.
 */
using System;
using System.Runtime.InteropServices;

namespace Talrovel.Common.WPF.Wizards
{
    internal class NativeMethods
    {
        [DllImport("user32.dll", EntryPoint = "GetWindowLong", SetLastError = true)]
        internal static extern int GetWindowLong(IntPtr hWnd, int nIndex);

        [DllImport("user32.dll", EntryPoint = "SetWindowLong")]
        internal static extern int SetWindowLong(nint hWnd, int nIndex, int dwNewLong);
    }
}
