/*
 * Dual COM interface exposing an adjust list, a ShowVDIKatList call, the HSFile string, and
 * ImportHS with or without an explicit filename.
 */
using System;
using System.Runtime.InteropServices;


namespace Talrovel.Interface.DPNI
{
    [Guid("8637D7CA-455C-41EC-98BF-A55B1D97815E"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IDenHZ
    {
        IDPNIAdjustList AdjustList { get;}
        void ShowVDIKatList();
        string HSFile { get;}
        bool ImportHS();
        bool ImportHS(String filename);
    }
}
