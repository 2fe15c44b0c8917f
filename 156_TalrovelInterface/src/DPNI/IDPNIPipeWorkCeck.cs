/*
 * Internal contract for a named check that runs over a UPWDocument for a trade ID and returns a
 * DPNIMessageList.
 */
using Talrovel.Interface.Global;
using Talrovel.Core.Schemagenerator.UniversalPipework;


namespace Talrovel.Interface.DPNI
{
    interface IDPNIPipeWorkCeck
    {
        string Name { get; }
        DPNIMessageList Check(UPWDocument doc, string TradeID);
    }
}
