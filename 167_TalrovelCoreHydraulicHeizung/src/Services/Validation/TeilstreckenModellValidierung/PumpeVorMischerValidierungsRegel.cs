/*
 * Flags three-way mixers that sit after a pump in a hydraulic circuit and offers a quick fix that
 * swaps each one for the matching valve symbol. Execute casts the model to
 * HeizungsTeilstreckenModell and validates each hydraulic circuit. All circuits share one set of
 * already reported mixers, so a mixer is reported only once. ValidateHydraulischerKreis walks the
 * circuit's segments in order; after the first segment holding a pump, it reports the parent mixer
 * of every mixer segment found in later segments.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.Mischer;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Heizung.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Heizung.Model;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Services.Exceptions;
using Talrovel.Core.Hydraulic.Services.Validation.TeilstreckenModellValidierung;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Validation.TeilstreckenModellValidierung
{
    /// <summary>
    /// Validiert, dass in einem hydraulischen Kreis keine Pumpen vor einem Mischer vorhanden sind.
    /// </summary>
    public class PumpeVorMischerValidierungsRegel : ITeilstreckenModellValidationRule<HeizungsErfassungsOptionen>
    {
        /// <summary>
        /// Maps each mixer symbol id to the valve symbol id used by the exchange quick fix, for
        /// example "3_WEGE_MISCHER" becomes "3_WEGE_VENTIL".
        /// </summary>
        private readonly IDictionary<string, string> _mischerSymbolMapping = new Dictionary<string, string>
        {
            { "3_WEGE_MISCHER", "3_WEGE_VENTIL" },
            { "3_WEGE_MISCHER_QUER", "3_WEGE_VENTIL_QUER" },
            { "3_WEGE_MISCHER_RUECKLAUF", "3_WEGE_VENTIL_RUECKLAUF" },
            { "KAELTE_3_WEGE_MISCHER", "KAELTE_3_WEGE_VENTIL" },
            { "KAELTE_3_WEGE_MISCHER_QUER", "KAELTE_3_WEGE_VENTIL_QUER" },
            { "KAELTE_3_WEGE_MISCHER_RUECKLAUF", "KAELTE_3_WEGE_VENTIL_RUECKLAUF" },
        };
        /// <summary>
        /// Führt die Überprüfung aus, ob Pumpen vor einem Mischer verwendet wurden.
        /// </summary>
        /// <param name="teilstreckenModell">Das typenspezifische Teilstreckenmodell.</param>
        /// <param name="optionen">Die Options für das Zeichenelement.</param>
        /// <returns>Alle Meldungen, die zum TeilstreckenModell gehören.</returns>
        public IEnumerable<IMessage> Execute(TeilstreckenModell teilstreckenModell, HeizungsErfassungsOptionen optionen)
        {
            // The cast throws InvalidCastException if a model of another type is passed.
            var heizungsTeilstreckeModell = (HeizungsTeilstreckenModell)teilstreckenModell;
            var zuErsetzendeMischer = new HashSet<DreiWegeMischer>();
            List<IMessage> nachrichten = new List<IMessage>();

            foreach (IHydraulischerKreis hydraulischerKreis in heizungsTeilstreckeModell.HydraulischeKreise)
            {
                nachrichten.AddRange(ValidateHydraulischerKreis(hydraulischerKreis, zuErsetzendeMischer));
            }

            return nachrichten;
        }

        internal IEnumerable<IMessage> ValidateHydraulischerKreis(
            IHydraulischerKreis hydraulischerKreis, 
            ISet<DreiWegeMischer> zuErsetzendeMischer)
        {
            // This stays true for the rest of the circuit once any segment holds a pump.
            bool pumpeGefunden = false;
            foreach (HeizungsTeilstrecke teilstrecke in hydraulischerKreis.Teilstrecken)
            {
                var einbauteile = teilstrecke.Einbauteile.ToArray();
                // A segment that holds a pump is not itself searched for mixers, so a pump and a
                // mixer in the same segment give no message.
                if (einbauteile.OfType<Pumpe>().Any())
                {
                    pumpeGefunden = true;
                }
                else if (pumpeGefunden)
                {
                    foreach (DreiWegeMischerSegment dreiWegeMischerSegment in einbauteile.OfType<DreiWegeMischerSegment>())
                    {
                        // Mixers already marked as valves need no exchange, and the set check
                        // stops a mixer with several segments from being reported twice.
                        if (!dreiWegeMischerSegment.ParentBauteil.Merkmale.IstVentil &&
                            !zuErsetzendeMischer.Contains(dreiWegeMischerSegment.ParentBauteil))
                        {
                            var dreiWegeMischer = dreiWegeMischerSegment.ParentBauteil;
                            zuErsetzendeMischer.Add(dreiWegeMischer);

                            // The indexer throws KeyNotFoundException for a symbol id missing from
                            // the mapping. Because the method is an iterator, it adds to the set
                            // only while the caller enumerates it.
                            yield return MessageFactory.CreateMessage(new
                                InvalidBauteilExceptionWithExchangeQuickFix(_mischerSymbolMapping[dreiWegeMischer.BauteilSymbolId],
                                    dreiWegeMischer, DitaTextFactory.HzPumpeVorMischer()), MessageLevel.Error);
                        }
                    }
                }
            }
        }
    }
}
