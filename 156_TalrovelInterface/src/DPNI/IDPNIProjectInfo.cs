/*
 * Dual COM interface of boolean project flags; Cover, Calculate and BillOfQuantity are read-only
 * to callers, while Drawing, Overview, Evaluate and Plot can also be set.
 */
using System;
using System.Runtime.InteropServices;


namespace Talrovel.Interface.DPNI
{
    [Guid("B91F504D-E43B-4FF8-8BB1-18252B725ACD"),
     InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IDPNIProjectInfo
    {
        bool Cover { get; }
        bool Drawing { get; set; }
        bool Overview { get; set; }
        bool Evaluate { get; set; }
        bool Calculate { get; }
        bool BillOfQuantity { get; }
        bool Plot { get; set; }
    }
}
