/*
 * Added: the Windows calls the schema generator makes (written from its callers): global atoms
 * that carry a file name between programs, and finding and messaging the classic program's main
 * window.
 */
using System;
using System.Runtime.InteropServices;

namespace Talrovel.Core.Schemagenerator
{
    public class NativeWIN32
    {
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public struct STRINGBUFFER
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
            public string szText;
        }

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr FindWindowEx(IntPtr parent, IntPtr next, string sClassName, IntPtr sWindowTitle);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern int GetWindowText(IntPtr hWnd, out STRINGBUFFER ClassName, int nMaxCount);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern int SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);

        [DllImport("kernel32.dll", CharSet = CharSet.Auto)]
        public static extern int GlobalAddAtom(string lpString);

        [DllImport("kernel32.dll")]
        public static extern int GlobalDeleteAtom(int nAtom);

        [DllImport("kernel32.dll", CharSet = CharSet.Unicode)]
        public static extern int GlobalGetAtomName(ushort nAtom, char[] lpBuffer, int nSize);
    }
}
