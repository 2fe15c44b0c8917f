/*
 * Assigns catalogue products to the top-level three-way and four-way branch fittings of a pipe
 * network, based on the sections (Teilstrecken) that contain their segments. Segments are
 * collected per section, grouped by their owning fitting, and only complete groups are used. Each
 * group is ordered by section id, split into through-run and branch connections, and passed to the
 * product lookup service together with the pipe sequences of its sections as candidate adapters.
 * On success the product, the adapters and the geometry of each connection are written back to the
 * fitting and its segments. On failure the fitting's article is cleared and an error is added to
 * the shared message collection instead of throwing.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Contracts.RohrFolgen;
using static Talrovel.Core.Hydraulic.Shared.DimensionierungsGrundlagen;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;
using Talrovel.Core.Products;
using Talrovel.Material.TechnicalData.Exceptions;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Core.Hydraulic.Services.Auslegung.NennweitenErmittlung
{
    public class VerzweigungsBauteilAuslegungsRegel : IVerzweigungsBauteilAuslegungsRegel
    {
        /// <summary>
        /// Minimum branch diameter in millimetres that is passed to the three-way lookup only when
        /// both through-run sections are inliner sections.
        /// </summary>
        private const double MinimalerAbzweigDurchmesserInMillimeterFürInlinerTstück = 20;
        /// <summary>
        /// Gives access to the lookup service that picks a product for a fitting from its
        /// connection data.
        /// </summary>
        private readonly IProductServices _productServices;
        /// <summary>
        /// Receives the error messages for fittings without a product and provides the logging
        /// blocks around each lookup.
        /// </summary>
        private readonly IMessageCollection _messageCollection;

        public VerzweigungsBauteilAuslegungsRegel(IProductServices productServices, IMessageCollection messageCollection)
        {
            _productServices = productServices;
            _messageCollection = messageCollection;
        }

        /// <summary>
        /// Three-way fittings are handled before four-way fittings. The input is turned into an
        /// array once, because each pass enumerates it again.
        /// </summary>
        public virtual void SetzeFormStückProdukte(IRohrfolgeErmittler rohrfolgeErmittler, IEnumerable<Teilstrecke> teilstrecken)
        {
            var enhTeilstrecken = teilstrecken as Teilstrecke[] ?? teilstrecken.ToArray();

            SetzeVerzweigungsBauteilProdukte<VerzweigungMit3Anschlüssen>(rohrfolgeErmittler, enhTeilstrecken, 3);
            SetzeVerzweigungsBauteilProdukte<VerzweigungMit4Anschlüssen>(rohrfolgeErmittler, enhTeilstrecken, 4);
        }

        /// <summary>
        /// Segments are grouped by their owning fitting. A group is handled only when its segment
        /// count equals the expected count, so a three-way fitting is skipped if only two of its
        /// segments lie in the given sections. Each segment is passed on with the pipe and the
        /// section it was found in.
        /// </summary>
        private void SetzeVerzweigungsBauteilProdukte<TVerzweigungsBauteil>(IRohrfolgeErmittler rohrfolgeErmittler, IEnumerable<Teilstrecke> teilstrecken, int erwarteteAnzahlVerzweigungen)
            where TVerzweigungsBauteil : IVerzweigungsBauteil
        {
            foreach (var verzweigung in ErmittleTeilstreckenDerVerzweigungsSegmente<TVerzweigungsBauteil>(teilstrecken)
                .GroupBy(kv => kv.Key.ParentBauteil)
                .Where(verzweigung => verzweigung.Count() == erwarteteAnzahlVerzweigungen))
            {
                BestimmeVerzweigungsProdukt(rohrfolgeErmittler, verzweigung.Select(kv => new VerzweigungsSegmentDetails(kv.Key, kv.Value.Rohr, kv.Value)), erwarteteAnzahlVerzweigungen);
            }
        }

        /// <summary>
        /// Maps each segment whose parent is of the requested fitting type and is itself top level
        /// (its parent has no parent) to the section that contains it. Fittings nested inside
        /// another component are therefore never handled here.
        /// </summary>
        private Dictionary<VerzweigungsSegment, Teilstrecke> ErmittleTeilstreckenDerVerzweigungsSegmente<TVerzweigungsBauteil>(IEnumerable<Teilstrecke> teilstrecken)
            where TVerzweigungsBauteil : IVerzweigungsBauteil
        {
            var enhSegmentToTeilstrecke = new Dictionary<VerzweigungsSegment, Teilstrecke>();

            foreach (var teilstrecke in teilstrecken)
            {
                foreach (var seg in teilstrecke.Einbauteile.OfType<VerzweigungsSegment>()
                    .Where(seg => seg.ParentBauteil is TVerzweigungsBauteil && seg.ParentBauteil.ParentBauteil == null))
                {
                    // Dictionary.Add throws if the same segment appears in the installed parts of
                    // two sections.
                    enhSegmentToTeilstrecke.Add(seg, teilstrecke);
                }
            }

            return enhSegmentToTeilstrecke;
        }

        /// <summary>
        /// Public entry point that is also used with explicit angle and matching options. When
        /// called through SetzeFormStückProdukte, these options stay null.
        /// </summary>
        public virtual void BestimmeVerzweigungsProdukt(IRohrfolgeErmittler rohrfolgeErmittler, IEnumerable<VerzweigungsSegmentDetails> segmentDetails, int anzahlVerzweigungen, Winkel? abzweigsWinkel = null, bool? mitInnenRadiusWichtigerAlsMatchenderAbzweig = null, bool? durchgangMussGenauMatchen = null)
        {
            // Ordering by section id makes the assignment of the first and second through-run
            // connection depend only on the section ids, not on the input order.
            var enhSegmentDetails = segmentDetails.OrderBy(sd => sd.Teilstrecke.TeilstreckenId).ToArray();
            // These queries are deferred, so GetRohrfolge runs only when the adapter list is
            // turned into an array inside the logging block of the chosen method.
            var possibleAdaptersAbzweige = enhSegmentDetails.Where(seg => seg.VerzweigungsSegment.IstAbzweig).SelectMany(seg => rohrfolgeErmittler.GetRohrfolge(seg.Teilstrecke))
                .Distinct();
            // Despite its name, this list is the distinct union of the pipe sequences of the
            // through-run and the branch sections. It is the only adapter list passed on.
            var possibleAdaptersDurchgang = enhSegmentDetails.Where(seg => seg.VerzweigungsSegment.IstAbzweig == false).SelectMany(seg => rohrfolgeErmittler.GetRohrfolge(seg.Teilstrecke))
                .Distinct().Concat(possibleAdaptersAbzweige).Distinct();

            switch (anzahlVerzweigungen)
            {
                case 3:
                    // The fitting is read from the first segment. This assumes every segment in
                    // the group belongs to the same three-way fitting, as the grouping in
                    // SetzeVerzweigungsBauteilProdukte ensures.
                    var verzweigung3 = (VerzweigungMit3Anschlüssen)enhSegmentDetails.First().VerzweigungsSegment.ParentBauteil;

                    // The first of positions 0 and 1 that is flagged as a branch becomes the
                    // branch connection. If neither is flagged, position 2 is used as the branch
                    // without checking its flag. Example: ordered ids 5, 7, 9 with id 7 flagged
                    // gives through-run 5 and 9 and branch 7.
                    if (enhSegmentDetails[0].VerzweigungsSegment.IstAbzweig)
                    {
                        BestimmeVerzweigungsProduktMit3Anschlüssen(verzweigung3, enhSegmentDetails[1], enhSegmentDetails[2], enhSegmentDetails[0], possibleAdaptersDurchgang, abzweigsWinkel,
                            mitInnenRadiusWichtigerAlsMatchenderAbzweig, durchgangMussGenauMatchen);
                    }
                    else if (enhSegmentDetails[1].VerzweigungsSegment.IstAbzweig)
                    {
                        BestimmeVerzweigungsProduktMit3Anschlüssen(verzweigung3, enhSegmentDetails[0], enhSegmentDetails[2], enhSegmentDetails[1], possibleAdaptersDurchgang, abzweigsWinkel,
                            mitInnenRadiusWichtigerAlsMatchenderAbzweig, durchgangMussGenauMatchen);
                    }
                    else
                    {
                        BestimmeVerzweigungsProduktMit3Anschlüssen(verzweigung3, enhSegmentDetails[0], enhSegmentDetails[1], enhSegmentDetails[2], possibleAdaptersDurchgang, abzweigsWinkel,
                            mitInnenRadiusWichtigerAlsMatchenderAbzweig, durchgangMussGenauMatchen);
                    }
                    break;

                case 4:
                    var verzweigung4 = (VerzweigungMit4Anschlüssen)enhSegmentDetails.First().VerzweigungsSegment.ParentBauteil;
                    // Flagged segments are branches and the rest are through-runs, both in section
                    // id order. Indexing expects at least two of each and throws
                    // IndexOutOfRangeException otherwise.
                    var abzweige4 = enhSegmentDetails.Where(s => s.VerzweigungsSegment.IstAbzweig).ToArray();
                    var durchgaenge4 = enhSegmentDetails.Except(abzweige4).ToArray();
                    BestimmeVerzweigungsProduktMit4Anschlüssen(verzweigung4, durchgaenge4[0], durchgaenge4[1], abzweige4[0], abzweige4[1], possibleAdaptersDurchgang, abzweigsWinkel,
                        mitInnenRadiusWichtigerAlsMatchenderAbzweig, durchgangMussGenauMatchen);
                    break;

                default:
                    // Any count other than 3 or 4 is a programming error, not a data problem, so
                    // it throws instead of adding a message.
                    throw new System.InvalidOperationException($"Interner Fehler: Es werden nur 3 bzw. 4 Verzweigungen unterstützt. Tatsächlich sind es aber {anzahlVerzweigungen}.");
            }
        }

        /// <summary>
        /// True only for drinking water sections whose type is inner or outer inliner pipe.
        /// </summary>
        private bool IsInlinerTeilstrecke(Teilstrecke teilstrecke)
        {
            var teilstreckenTyp = teilstrecke.Merkmale.TeilstreckenTyp;
            return teilstreckenTyp.Value.IsTrinkwasser()
                   && (teilstreckenTyp == TeilstreckenTyp.Trinkwasser.InlinerInnenrohr
                       || teilstreckenTyp == TeilstreckenTyp.Trinkwasser.InlinerAußenrohr);
        }

        private void BestimmeVerzweigungsProduktMit3Anschlüssen(VerzweigungMit3Anschlüssen verzweigungsBauteil, VerzweigungsSegmentDetails segment1, VerzweigungsSegmentDetails segment2, VerzweigungsSegmentDetails segmentAbzweig,
            IEnumerable<DatanormLink> availableAdapters, Winkel? abzweigsWinkel, bool? mitInnenRadiusWichtigerAlsMatchenderAbzweig, bool? durchgangMussGenauMatchen)
        {
            // The logging block spans the whole lookup and the error handling, so messages added
            // here are logged under this fitting's main component id.
            using (_messageCollection.CreateLoggingBlock("BestimmeVerzweigungsProduktMit3Anschlüssen:" + verzweigungsBauteil.HauptBauteil.ObjectId))
            {
                var enhAvailableAdapters = availableAdapters as DatanormLink[] ?? availableAdapters.ToArray();

                // Only three-way fittings get a minimum branch diameter. It is computed before the
                // lookup and passed as its last argument.
                var minimalerAbzweigDurchmesser = TryGetMinimalerAbzweigDurchmesserInMillimeter(verzweigungsBauteil, segment1, segment2, segmentAbzweig);

                // The connection data must be set on each segment before it is read as an argument
                // of GetProdukt.
                segment1.SetzeZuVerbindeneAnschlussDaten();
                segment2.SetzeZuVerbindeneAnschlussDaten();
                segmentAbzweig.SetzeZuVerbindeneAnschlussDaten();

                IVerzweigungMit3AnschlüssenProdukt verzweigungProdukt = null;
                System.Exception exception = null;
                try
                {
                    // The fourth connection is null because a three-way fitting has only one
                    // branch.
                    verzweigungProdukt = _productServices.VerzweigungsBauteilProduktErmittlungsService.GetProdukt<IVerzweigungMit3AnschlüssenProdukt>(verzweigungsBauteil.VerzweigungsBauteilTyp,
                                              segment1.ZuVerbindeneAnschlussDaten, segment2.ZuVerbindeneAnschlussDaten, segmentAbzweig.ZuVerbindeneAnschlussDaten, null, enhAvailableAdapters, abzweigsWinkel,
                                              mitInnenRadiusWichtigerAlsMatchenderAbzweig, durchgangMussGenauMatchen, minimalerAbzweigDurchmesser);
                    // A lookup can also report failure through the Exception property of its
                    // result without throwing. Both kinds of failure end up in the same variable.
                    exception = verzweigungProdukt.Exception;
                }
                catch (ProduktNotFoundException ex)
                {
                    exception = ex;
                }
                catch (InvalidProductDataException ex)
                {
                    exception = ex;
                }

                // On failure the previous article is cleared, so no stale product remains. The
                // message names each connected pipe, or an empty text if a segment has no pipe.
                // CanDeleteBauteil = false keeps the fitting itself in place. Exceptions other
                // than the two caught types propagate to the caller.
                if (exception != null)
                {
                    verzweigungsBauteil.ClearArtikel();
                    var bauteilException = new InvalidBauteilException(verzweigungsBauteil,
                        DitaTextFactory.ProduktFuerBauteilKannNichtErmitteltWerden(
                            verzweigungsBauteil.DisplayName, segment1.Rohr?.ToString() ?? string.Empty, segment2.Rohr?.ToString() ?? string.Empty, segmentAbzweig.Rohr?.ToString() ?? string.Empty,
                            exception.Message), exception) {CanDeleteBauteil = false};
                    _messageCollection.Add(bauteilException, MessageLevel.Error);
                    return;
                }

                // Only a successful lookup updates the fitting. The geometry of each external
                // segment connection is taken from the matching product connection: through-run 1,
                // through-run 2 and branch.
                verzweigungsBauteil.SetProdukt(verzweigungProdukt.Produkt);
                verzweigungsBauteil.AvailableAdapters = enhAvailableAdapters;
                segment1.VerzweigungsSegment.ExternerAnschluss.GeometrieDaten = verzweigungProdukt.VerzweigungsAnschluss1;
                segment2.VerzweigungsSegment.ExternerAnschluss.GeometrieDaten = verzweigungProdukt.VerzweigungsAnschluss2;
                segmentAbzweig.VerzweigungsSegment.ExternerAnschluss.GeometrieDaten = verzweigungProdukt.VerzweigungsAnschlussAbzweig;


                // Records the design rule that was applied, using the fitting's display name.
                verzweigungsBauteil.AngewandteAuslegungsRegeln = Shared.DimensionierungsGrundlagen.Hydraulic.GetGrundBauteilInTeilstreckenNennweite(verzweigungsBauteil.DisplayName);
            }
        }

        /// <summary>
        /// Virtual so that derived rules can supply a different minimum. Only the two through-run
        /// sections are checked, and the branch section's type plays no part. Returns null, meaning
        /// no minimum, unless both are inliner sections.
        /// </summary>
        protected virtual double? TryGetMinimalerAbzweigDurchmesserInMillimeter(VerzweigungMit3Anschlüssen verzweigungsBauteil, VerzweigungsSegmentDetails segment1,
            VerzweigungsSegmentDetails segment2, VerzweigungsSegmentDetails segmentAbzweig)
        {
            if (IsInlinerTeilstrecke(segment1.Teilstrecke) && IsInlinerTeilstrecke(segment2.Teilstrecke))
            {
                return MinimalerAbzweigDurchmesserInMillimeterFürInlinerTstück;
            }

            return null;
        }

        private void BestimmeVerzweigungsProduktMit4Anschlüssen(VerzweigungMit4Anschlüssen verzweigungsBauteil, VerzweigungsSegmentDetails segment1, VerzweigungsSegmentDetails segment2, VerzweigungsSegmentDetails segmentAbzweig1, VerzweigungsSegmentDetails segmentAbzweig2,
            IEnumerable<DatanormLink> availableAdapters, Winkel? abzweigsWinkel, bool? mitInnenRadiusWichtigerAlsMatchenderAbzweig, bool? durchgangMussGenauMatchen)
        {
            // Works like the three-way method, but without a minimum branch diameter and with a
            // message text for cross fittings.
            using (_messageCollection.CreateLoggingBlock("BestimmeVerzweigungsProduktMit4Anschlüssen:" + verzweigungsBauteil.HauptBauteil.ObjectId))
            {
                var enhAvailableAdapters = availableAdapters as DatanormLink[] ?? availableAdapters.ToArray();

                // All four segments get their connection data before it is read as arguments of
                // the lookup.
                segment1.SetzeZuVerbindeneAnschlussDaten();
                segment2.SetzeZuVerbindeneAnschlussDaten();
                segmentAbzweig1.SetzeZuVerbindeneAnschlussDaten();
                segmentAbzweig2.SetzeZuVerbindeneAnschlussDaten();

                IVerzweigungMit4AnschlüssenProdukt verzweigungProdukt = null;
                System.Exception exception = null;
                try
                {
                    verzweigungProdukt = _productServices.VerzweigungsBauteilProduktErmittlungsService.GetProdukt<IVerzweigungMit4AnschlüssenProdukt>(verzweigungsBauteil.VerzweigungsBauteilTyp,
                                              segment1.ZuVerbindeneAnschlussDaten, segment2.ZuVerbindeneAnschlussDaten, segmentAbzweig1.ZuVerbindeneAnschlussDaten, segmentAbzweig2.ZuVerbindeneAnschlussDaten, enhAvailableAdapters,
                                              abzweigsWinkel, mitInnenRadiusWichtigerAlsMatchenderAbzweig, durchgangMussGenauMatchen);
                    // As in the three-way case, a result can carry a failure without an exception
                    // being thrown.
                    exception = verzweigungProdukt.Exception;
                }
                catch (ProduktNotFoundException ex)
                {
                    exception = ex;
                }
                catch (InvalidProductDataException ex)
                {
                    exception = ex;
                }

                // On failure the article is cleared, an error naming all four pipes is added, and
                // the fitting keeps its place because CanDeleteBauteil is false.
                if (exception != null)
                {
                    verzweigungsBauteil.ClearArtikel();
                    var bauteilException = new InvalidBauteilException(verzweigungsBauteil,
                        DitaTextFactory.ProduktFuerKreuzstueckKannNichtErmitteltWerden(
                            verzweigungsBauteil.DisplayName, segment1.Rohr?.ToString() ?? string.Empty, segment2.Rohr?.ToString() ?? string.Empty, segmentAbzweig1.Rohr?.ToString() ?? string.Empty,
                            segmentAbzweig2.Rohr?.ToString() ?? string.Empty, exception.Message), exception) {CanDeleteBauteil = false};
                    _messageCollection.Add(bauteilException, MessageLevel.Error);
                    return;
                }

                // The first branch segment takes its geometry from the product's first branch
                // connection and the second branch segment from the second one, following the
                // section id order of abzweige4.
                verzweigungsBauteil.SetProdukt(verzweigungProdukt.Produkt);
                verzweigungsBauteil.AvailableAdapters = enhAvailableAdapters;
                segment1.VerzweigungsSegment.ExternerAnschluss.GeometrieDaten = verzweigungProdukt.VerzweigungsAnschluss1;
                segment2.VerzweigungsSegment.ExternerAnschluss.GeometrieDaten = verzweigungProdukt.VerzweigungsAnschluss2;
                segmentAbzweig1.VerzweigungsSegment.ExternerAnschluss.GeometrieDaten = verzweigungProdukt.VerzweigungsAnschlussAbzweig;
                segmentAbzweig2.VerzweigungsSegment.ExternerAnschluss.GeometrieDaten = verzweigungProdukt.VerzweigungsAnschlussAbzweig2;

                // Records the applied design rule, the same way as for three-way fittings.
                verzweigungsBauteil.AngewandteAuslegungsRegeln = Shared.DimensionierungsGrundlagen.Hydraulic.GetGrundBauteilInTeilstreckenNennweite(verzweigungsBauteil.DisplayName);
            }
        }
    }
}
