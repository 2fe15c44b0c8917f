/*
 * The window messages the connection exchanges with the heat-load program (user32: post a message
 * to its window, take the program's answers from the queue of the own message window). Written from
 * its callers (HHInstance). They exist on Windows only: Mono maps user32 to its own library, which
 * holds neither function, so the first call throws EntryPointNotFoundException.
 */
using System;
using System.Runtime.InteropServices;

namespace Talrovel.Interface.DHCI
{
    internal static class Win32
    {
        internal enum RemoveFlags : uint
        {
            PM_NOREMOVE = 0,
            PM_REMOVE = 1,
        }

        /// <summary>The MSG structure of a window message.</summary>
        [StructLayout(LayoutKind.Sequential)]
        internal struct WndMsg
        {
            public IntPtr WndHandle;
            public uint Message;
            public IntPtr WParam;
            public IntPtr LParam;
            public uint Time;
            public int X;
            public int Y;
        }

        [DllImport("user32.dll", EntryPoint = "PostMessageW")]
        private static extern bool PostMessageNative(IntPtr hWnd, uint msg, IntPtr wParam, IntPtr lParam);

        [DllImport("user32.dll", EntryPoint = "PeekMessageW")]
        private static extern bool PeekMessageNative(ref WndMsg msg, IntPtr hWnd, uint filterMin, uint filterMax, RemoveFlags remove);

        internal static bool PostMessage(IntPtr hWnd, int msg, int wParam, int lParam)
            => PostMessageNative(hWnd, (uint)msg, (IntPtr)wParam, (IntPtr)lParam);

        internal static bool PeekMessage(ref WndMsg msg, int hWnd, int filterMin, int filterMax, RemoveFlags remove)
            => PeekMessageNative(ref msg, (IntPtr)hWnd, (uint)filterMin, (uint)filterMax, remove);
    }
}
