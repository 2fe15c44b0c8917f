/*
 * Handler signature for KTS calculation events: sender plus KtsCalculationEventArgs.
 */
using Talrovel.Common.Domaintypes;

namespace Talrovel.KTS.Contracts
{
    public delegate void KtsCalculationEventHandler(object sender, KtsCalculationEventArgs e);
}
