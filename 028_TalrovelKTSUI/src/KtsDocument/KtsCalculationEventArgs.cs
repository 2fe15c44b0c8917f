/*
 * Declares the handler signature for events carrying KtsCalculationEventArgs.
 */
namespace Talrovel.KTS.UI.KtsDocument
{
    public delegate void KtsCalculationEventHandler(object sender, KtsCalculationEventArgs e);
}
