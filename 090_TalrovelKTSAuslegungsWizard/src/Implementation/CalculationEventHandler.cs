/*
 * Signature for handlers of the wizard's relayed calculation events.
 */
namespace Talrovel.KTS.AuslegungsWizard.Implementation
{
    public delegate void CalculationEventHandler(object sender, CalculationEventArgs e);
}
