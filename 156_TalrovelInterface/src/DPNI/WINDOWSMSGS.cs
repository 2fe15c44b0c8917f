/*
 * The window messages the DPNI calculation host posts to the module's message window (PMsg): go to
 * or select a section, select a symbol (its ID as a global atom), go to a flow path or one of its
 * sections, close the section, flow path and adjustment windows, change a symbol; and the host's
 * navigation commands inside WM_APPCOMMAND (command in wParam, number in lParam). The host program is
 * not here; the numbers are the module's own, counted from WM_USER (WM_APPCOMMAND is Windows'
 * own). Written from its caller (PMsg.WndProc).
 */
namespace Talrovel.Interface.DPNI
{
    internal enum WINDOWSMSGS
    {
        WM_APPCOMMAND = 0x0319,
        WM_USER = 0x0400,
        WM_GOTOSECTION = WM_USER + 1,
        WM_SELECTSECTION = WM_USER + 2,
        WM_SELECT = WM_USER + 3,
        WM_GOTOFLOWPATH = WM_USER + 4,
        WM_SELECTFLOWPATHSECTION = WM_USER + 5,
        WM_CLOSESECTIONDATA = WM_USER + 6,
        WM_CLOSEFLOWPATHDATA = WM_USER + 7,
        WM_CHANGESYMBOL = WM_USER + 8,
        WM_CLOSEADJUSTLIST = WM_USER + 9,
        APPCOMMAND_GOTOFLOWPATH = 1,
        APPCOMMAND_GOTODOCUMENTSECTION = 2,
    }
}
