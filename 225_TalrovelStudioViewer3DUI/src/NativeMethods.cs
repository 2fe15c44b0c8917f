/*
 * Declares the user32 SendMessage import, which sends a raw Windows message to a window handle and
 * records the last Win32 error.
 */
using System;
using System.Windows.Forms;

namespace Talrovel.Studio.Viewer3D.UI
{
    class NativeMethods
    {
        [System.Runtime.InteropServices.DllImport("user32.dll", SetLastError = true)]
        public static extern IntPtr SendMessage(IntPtr hWnd, Int32 wMsg, Int32 wParam,
              Int32 lParam);
    }
}
