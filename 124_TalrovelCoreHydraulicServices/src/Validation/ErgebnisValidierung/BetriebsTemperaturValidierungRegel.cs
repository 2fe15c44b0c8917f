/*
 * Checks a design result for operating temperatures above the allowed maximum, in two passes. One
 * pass tests the pipe of each sub-section, and the other tests installed parts whose product
 * carries its own temperature limit. Each pass is a lazy LINQ query that turns failing items into
 * error messages. The two sequences are concatenated and run only when the caller enumerates them.
 * The nested BauteilTeilstreckeProdukt holder and its comparer let the part pass report each part
 * once, even when it fails in several sub-sections.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Services.Auslegung;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;
using Talrovel.Material.TechnicalData;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Services.Extensions;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;

namespace Talrovel.Core.Hydraulic.Services.Validation.ErgebnisValidierung
{
    public class BetriebsTemperaturValidierungRegel : IAlleGewerkeErgebnisValidierungsRegel
    {
        public IEnumerable<IMessage> Execute(IAuslegungsErgebnis auslegungsErgebnis)
        {

            // Sections of unconnected parts, sections of zero length and sections without a pipe
            // are dropped before the temperature test, so IsBetriebsTemperaturAllowed is never
            // reached with a null Rohr.
            var invalideTeilstreckenRoh = from teilstrecke in auslegungsErgebnis.Teilstrecken
                                          where !(teilstrecke.IstTeilstreckeVonNichtAngebundenemBauteil() || teilstrecke.Länge == Länge.Zero || teilstrecke.Rohr == null)
                                          select new { teilstrecke, rohr = teilstrecke.Rohr } into a
                                          where !a.rohr.IsBetriebsTemperaturAllowed(a.teilstrecke)
                                          select a;

            // The maximum is looked up for the section's own medium and shown beside the section's
            // fluid temperature, both formatted in degrees Celsius; the message is attached to the
            // section, not to the pipe.
            var meldungenRoh = from invalideTeilstrecke in invalideTeilstreckenRoh
                               select MessageFactory.CreateMessage(new InvalidTeilstreckenException(
                                   invalideTeilstrecke.teilstrecke,
                                   DitaTextFactory.BetriebstemperaturUeberschritten(invalideTeilstrecke.teilstrecke.Rohr.Beschreibung,
                                                                               invalideTeilstrecke.rohr.TryGetMaximaleBetriebsTemperatur(invalideTeilstrecke.teilstrecke.Medium).Value
                                                                                   .GetGlobalDisplayStringInGradC(),
                                                                               invalideTeilstrecke.teilstrecke.FluidTemperatur.Value.GetGlobalDisplayStringInGradC())),
                                   MessageLevel.Error);

            // Behandle Einbauteile, die Rohr von ihrem Produkt nutzen
            var bauteilTeilstreckeMitProukt = from teilstrecke in auslegungsErgebnis.Teilstrecken
                                              from bauteil in teilstrecke.Bauteile
                                              select new { teilstrecke, bauteil } into a
                                              select new { a, bauteilMitProdukt = a.bauteil as IBauteilMitProdukt } into a
                                              select new { a, produktMitMaximalerBetriebsTemperatur = a.bauteilMitProdukt?.Produkt as IProduktMitMaximalerBetriebsTemperatur } into a
                                              where a.produktMitMaximalerBetriebsTemperatur != null
                                              select new BauteilTeilstreckeProdukt(a.a.a.bauteil, a.a.a.teilstrecke, a.produktMitMaximalerBetriebsTemperatur);

            // Items that reach this point passed the null filter above, so each one has a product
            // that implements IProduktMitMaximalerBetriebsTemperatur to test against its section;
            // parts that are not IBauteilMitProdukt were removed there.
            var invalideBauteilTeilstrecken = from a in bauteilTeilstreckeMitProukt
                                              where !a.Produkt.IsBetriebsTemperaturAllowed(a.Teilstrecke)
                                              select a;

            // A part that appears in several sections can fail in each of them. Distinct keeps the
            // first failing pair for each part, so the message shows that section's limit and
            // fluid temperature, and the part's later failures produce no message.
            var meldungenBauteilProdukte = from invalideBauteilTeilstrecke in invalideBauteilTeilstrecken.Distinct(BauteilTeilstreckeProdukt.BauteilTeilstreckeProduktComparer)
                                           select MessageFactory.CreateMessage(new InvalidBauteilException(
                                    invalideBauteilTeilstrecke.Bauteil,
                                    DitaTextFactory.BetriebstemperaturUeberschritten(invalideBauteilTeilstrecke.Bauteil.DisplayName,
                                                                                     invalideBauteilTeilstrecke.Produkt.TryGetMaximaleBetriebsTemperatur(invalideBauteilTeilstrecke.Teilstrecke.Medium).Value.GetGlobalDisplayStringInGradC(),
                                                                                     invalideBauteilTeilstrecke.Teilstrecke.FluidTemperatur.Value.GetGlobalDisplayStringInGradC()
                                                                                    )),
                                     MessageLevel.Error);
            // Pipe messages come first, then part messages; the result stays lazy, so every
            // enumeration runs both queries again.
            return meldungenRoh.Concat(meldungenBauteilProdukte);
        }

        /// <summary>
        /// Read-only triple of part, section and product, passed from the part query to the message
        /// step.
        /// </summary>
        internal class BauteilTeilstreckeProdukt
        {
            public BauteilTeilstreckeProdukt(IRohrnetzBauteil bauteil, Teilstrecke teilstrecke, IProduktMitMaximalerBetriebsTemperatur produkt)
            {
                Bauteil = bauteil;
                Teilstrecke = teilstrecke;
                Produkt = produkt;
            }

            public IRohrnetzBauteil Bauteil { get; }
            public Teilstrecke Teilstrecke { get; }
            public IProduktMitMaximalerBetriebsTemperatur Produkt { get; }
            /// <summary>
            /// One shared comparer instance; it holds no state.
            /// </summary>
            public static IEqualityComparer<BauteilTeilstreckeProdukt> BauteilTeilstreckeProduktComparer { get; } = new BauteilTeilstreckeProduktEqualityComparer();

            private sealed class BauteilTeilstreckeProduktEqualityComparer : IEqualityComparer<BauteilTeilstreckeProdukt>
            {
                /// <summary>
                /// Equality looks only at Bauteil and ignores section and product, which is what
                /// lets Distinct merge a part's repeated failures into one message.
                /// </summary>
                public bool Equals(BauteilTeilstreckeProdukt x, BauteilTeilstreckeProdukt y)
                {
                    return x.Bauteil.Equals(y.Bauteil);
                }

                /// <summary>
                /// Hashing Bauteil alone keeps the hash consistent with Equals.
                /// </summary>
                public int GetHashCode(BauteilTeilstreckeProdukt obj)
                {
                    return obj.Bauteil.GetHashCode();
                }
            }
        }
    }
}
