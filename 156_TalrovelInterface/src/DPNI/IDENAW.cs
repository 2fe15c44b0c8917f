/*
 * Declares a dual COM interface with one parameterless, void operation, RoofFlows.
 */
using System;
using System.Runtime.InteropServices;


namespace Talrovel.Interface.DPNI
{
    [Guid("26311205-4E84-4394-93F4-659A51DF11AE"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IDenAW
    {
        void RoofFlows();
    }
}
