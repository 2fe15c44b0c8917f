/*
 * Checks a whole circulation system for a mix of automatic regulating valves with and without an
 * actuator. The per-circuit overload adds nothing. The plant-level overload gathers valves of both
 * kinds from every circuit. If both kinds occur, it returns a single error message. That message
 * wraps an exception carrying the valves without an actuator and a text naming one valve of each
 * kind.
 */
using System.Collections.Generic;
using System.Linq;

using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Fluid.Contracts;
using Talrovel.Core.Hydraulic.Services.Exceptions;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Ventile;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Validation.ErgebnisValidierung.Trinkwasser
{
    public class KeineGemischtenVentileValidierungsRegel : ZirkulationsKreisValidierungsRegel
    {
        #region Construction

        public KeineGemischtenVentileValidierungsRegel()
            : base(
                "Keine gemischten automatischen Regulierventile in einer Zirkulationsanlage",
                "Prüft, dass jede Zirkulationsanlage keine gemischten automatischen Regulierventile hat. Entweder automatische Regulierventile mit Antrieb oder ohne.")
        {
        }

        #endregion

        #region Overrides of ZirkulationsKreisValidierungsRegel

        /// <summary>
        /// This per-circuit check always yields no messages. Mixing is judged only across all
        /// circuits in the plant-level overload below.
        /// </summary>
        public override IEnumerable<IMessage> Validate(IZirkulationsKreis zirkulationskreis)
        {
            return Enumerable.Empty<IMessage>();
        }

        public override IEnumerable<IMessage> Validate(IZirkulationsAnlage zirkulationsAnlage)
        {
            // ToArray fixes the result once, so the Except and Any calls below reuse it instead of
            // walking all circuits again.
            var ventileMitAntrieb = zirkulationsAnlage.ZirkulationsKreise
                .SelectMany(kreis => kreis.Bauteile.OfType<AutomatischesRegulierVentilMitAntrieb>()).ToArray();
            // Except drops any actuated valves this broader query also returns, so the two arrays
            // never overlap. For example, plain valve A and actuated valve B give ventile = [A]
            // and ventileMitAntrieb = [B].
            var ventile = zirkulationsAnlage.ZirkulationsKreise
                .SelectMany(kreis => kreis.Bauteile.OfType<AutomatischesRegulierVentil>())
                .Except(ventileMitAntrieb)
                .ToArray();

            // Only a plant holding both kinds fails; one kind alone, or no valves at all, passes.
            if (ventile.Any() && ventileMitAntrieb.Any())
            {
                // Only the first valve of each group is named in the text, while the exception
                // receives every valve without an actuator.
                var ventilName = ventile.First().DisplayName;
                var ventilMitAntriebName = ventileMitAntrieb.First().DisplayName;
                return new IMessage[]
                           {
                               MessageFactory.CreateMessage(new InvalidBauteilExceptionWithReplaceQuickFix("STRANGREGAUTOVENTIL_ANTRIEB",
                                                                                            ventile,
                                                                                            DitaTextFactory
                                                                                                .TW_UnerlaubteMischungVonAutoRegulierventilen(ventilName, ventilMitAntriebName)),
                                                            MessageLevel.Error)
                           };
            }
            return Enumerable.Empty<IMessage>();
        }

        #endregion
    }
}
