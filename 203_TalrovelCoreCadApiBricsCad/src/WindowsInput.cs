/*
 * The Windows message and object snap numbers that the editor and the user actions compare with:
 * the key-down message of the host's message loop, and the "nearest" snap bit of OSMODE.
 */
namespace Talrovel.Core.CadApi.BricsCad
{
    internal enum WindowMessages
    {
        WM_KEYDOWN = 0x0100
    }

    internal enum OSnapType
    {
        NearestTo = 512
    }
}
