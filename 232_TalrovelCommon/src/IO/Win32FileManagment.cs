using System.Runtime.InteropServices;
using System.Text;

namespace Talrovel.Common.IO;

/// <summary>
/// File functions of the Windows API.
/// </summary>
internal static class Win32FileManagment
{
  [DllImport("kernel32.dll", CharSet = CharSet.Auto)]
  public static extern int GetShortPathName(string lpszLongPath, StringBuilder lpszShortPath, int cchBuffer);
}
