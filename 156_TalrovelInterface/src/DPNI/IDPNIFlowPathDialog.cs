/*
 * Dual COM interface for a dialog that can be shown with or without an index, closed, and has a
 * readable and writable Index.
 */
using System;
using System.Runtime.InteropServices;


namespace Talrovel.Interface.DPNI
{
    [Guid("BCF62023-1495-4A1D-BC3B-A863D474DF80"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IDPNIFlowPathDialog
    {
        bool Show();
        bool Show(int index);
        void Close();
        Boolean Visible { get;}
        int Index { get; set; }
    }
}
