/*
 * Builds the heating model validation service by handing a fixed set of five heating rules,
 * together with the message collection and progress manager, to the generic base validation
 * service.
 */
using Talrovel.Core.Hydraulic.Services.Validation.TeilstreckenModellValidierung;
using Talrovel.Core.Hydraulic.Heizung.Contracts.Optionen.Immutable;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Common.UiServices.Progress;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Validation.TeilstreckenModellValidierung
{
    /// <summary>
    /// Definiert den Dienst zur Validierung des Heizungs-Modells.
    /// </summary>
    public class HeizungsTeilstreckenModellValidierungsService : TeilstreckenModellValidierungsService<HeizungsErfassungsOptionen>
    {
        /// <summary>
        /// Each rule arrives through the constructor, so whoever builds the service must supply all
        /// five; adding a heating rule means adding both a parameter and an entry to the array
        /// passed to the base.
        /// </summary>
        public HeizungsTeilstreckenModellValidierungsService(BauteilInFließrichtungValidierungsRegel<HeizungsErfassungsOptionen> bauteilInFließrichtungValidierungsRegel,
                                                             FließwegZuSicherheitsVentilUndMagValidationRule fließwegZuSicherheitsVentilUndMagValidationRule,
                                                             EinspritzventilInBypassValidationRule einspritzventilInBypassValidationRule,
                                                             PumpeVorMischerValidierungsRegel pumpeVorMischerValidierungsRegel,
                                                             ThermostatUndRücklaufverschraubungenInEinrohrBypassValidierungsRegel thermostatUndRücklaufverschraubungenInEinrohrBypassValidierungsRegel,
                                                             IMessageCollection messageCollection, ProgressManager progressManager)
            : base(new ITeilstreckenModellValidationRule<HeizungsErfassungsOptionen>[]
            {
                bauteilInFließrichtungValidierungsRegel,
                fließwegZuSicherheitsVentilUndMagValidationRule,
                einspritzventilInBypassValidationRule,
                pumpeVorMischerValidierungsRegel,
                thermostatUndRücklaufverschraubungenInEinrohrBypassValidierungsRegel
            }, messageCollection, progressManager)
        {
        }
    }
}
