/*
 * Dual COM interface for a section dialog that is shown plain, with an ID, or with an ID and a
 * multi-select flag, and has a settable Index.
 */
using System;
using System.Runtime.InteropServices;


namespace Talrovel.Interface.DPNI
{
    [Guid("5EDB9032-ADD5-46D9-9174-D9314B345B0D"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IDPNISectionDialog
    {
        bool Show();
        bool Show(int ID);
        bool Show(Int32 ID, bool MultiSelect);
        void Close();
        Boolean Visible { get;}
        int Index { get; set; }
    }
}
