/*
 * Dual COM interface for a list that can be shown and closed; Show returns a bool and Visible
 * reports its state.
 */
using System;
using System.Runtime.InteropServices;


namespace Talrovel.Interface.DPNI
{
    [Guid("960D077F-61EE-46E4-B7A2-D540F4D2A3F4"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IDPNIAdjustList
    {
        bool Show();
        void Close();
        Boolean Visible { get;}
    }
}
