using Talrovel.Interface.Global;
using Talrovel.UniversalPipeWork;


namespace Talrovel.Interface.DPNI
{
    interface IDPNIPipeWorkCeck
    {
        string Name { get; }
        DPNIMessageList Check(UPWDocument doc, string TradeID);
    }
}
