/*
 * Declares the GDI DeleteObject import, which frees a native GDI object handle.
 */
using System.Runtime.InteropServices;

namespace Talrovel.Ui.Wpf;

public class NativeMethods
{
    [DllImport("gdi32.dll")]
    public static extern bool DeleteObject(nint hObject);
}
