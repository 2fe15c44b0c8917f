/*
 * The messages one pipe-work check gives (IDPNIPipeWorkCeck.Check). Written from its callers.
 */
using System.Collections.Generic;
using Talrovel.Interface.Global;

namespace Talrovel.Interface.DPNI
{
    public class DPNIMessageList : List<Msg>
    {
    }
}
