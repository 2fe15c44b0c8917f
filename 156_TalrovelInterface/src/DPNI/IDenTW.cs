/*
 * Dual COM interface exposing an adjust list and a StartSimulation call that returns a bool.
 */
using System.Runtime.InteropServices;

namespace Talrovel.Interface.DPNI
{
    [Guid("B89ED22C-E10F-4572-8D85-B63C4CB754E9"),InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IDenTW
    {
        IDPNIAdjustList AdjustList { get;}
        bool StartSimulation();
    }
}
