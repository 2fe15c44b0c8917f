/*
 * Sizes the components of a drainage network to the nominal widths of its sections, building on
 * the shared base rule for nominal-width-dependent components. DimensioniereBauteile walks every
 * flow path and hands each section that has a pipe to the base rule once, along with the section
 * before it on that path. The protected overrides adjust the base rule's steps for drainage. They
 * pick products for ventilation valves, backflow closures and fittings from their product lines,
 * skip branch sizing on pressure pipes, and add reducers only between two known pipes. T-pieces
 * and cross pieces are sized through the injected branch rule. Every miss is reported to the
 * shared message collection rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Abwasser.Rohrfolgen;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Contracts;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Contracts.RohrFolgen;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Services.Auslegung;
using Talrovel.Core.Hydraulic.Services.Auslegung.NennweitenErmittlung;
using Talrovel.Core.Hydraulic.Services.Exceptions;
using Talrovel.Core.Hydraulic.Shared;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;
using Talrovel.Core.Produktdaten.Services.Contracts;
using Talrovel.Core.Produktfolgen.Contracts;
using Talrovel.Core.Products;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.KlappenBlendenVolumenstromregler;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung
{
    public class AbwasserNennweitenAbhängigeBauteileAuslegungsRegel : NennweitenAbhängigeBauteileAuslegungsRegel
    {
        /// <summary>
        /// Kept here as well as in the base so the static branch helpers below can be given it
        /// explicitly.
        /// </summary>
        private readonly IVerzweigungsBauteilAuslegungsRegel _verzweigungsBauteilAuslegungsRegel;
        private readonly IProductData _productData;
        private readonly ISuperTubeRohrfolgenErkennung _superTubeRohrfolgenErkennung;

        public AbwasserNennweitenAbhängigeBauteileAuslegungsRegel(IProductServices productServices,
            IProduktErmittlungsRegel produktErmittlungsRegel,
            IBauteilAdapterErmittlungsRegel bauteilAdapterErmittlungsRegel,
            IMessageCollection messageCollection,
            IVerzweigungsBauteilAuslegungsRegel verzweigungsBauteilAuslegungsRegel,
            AbwasserTeilstreckenAdapterErmittlungsRegel teilstreckenAdapterErmittlungsRegel,
            IProductData productData,
            ISuperTubeRohrfolgenErkennung superTubeRohrfolgenErkennung) : base(productServices, produktErmittlungsRegel, bauteilAdapterErmittlungsRegel, messageCollection, verzweigungsBauteilAuslegungsRegel, teilstreckenAdapterErmittlungsRegel)
        {
            _verzweigungsBauteilAuslegungsRegel = verzweigungsBauteilAuslegungsRegel;
            _productData = productData;
            _superTubeRohrfolgenErkennung = superTubeRohrfolgenErkennung;
        }

        /// <summary>
        /// Each section is sized at most once, even when several flow paths share it. The HashSet
        /// keeps the first path that reaches a section, so that path decides which predecessor the
        /// base rule sees.
        /// </summary>
        public void DimensioniereBauteile(IEnumerable<IAbwassersystemFließweg> fließwege, RohrOptions rohrOptions)
        {
            HashSet<Teilstrecke> ts = new HashSet<Teilstrecke>();
            foreach (IAbwassersystemFließweg fließweg in fließwege)
            {
                // Null for the first section of each path, so that section is sized without a
                // predecessor.
                AbwasserTeilstrecke prev = null;
                foreach (AbwasserTeilstrecke teilstrecke in fließweg.Teilstrecken)
                {
                    if (!ts.Contains(teilstrecke))
                    {
                        // A section is marked as seen even when it has no pipe, so another path
                        // cannot pick it up later either.
                        ts.Add(teilstrecke);
                        if (teilstrecke.Rohr != null)
                            base.SetzeRohrUndErmittleNennweitenAbhängigeBauteile(rohrOptions, teilstrecke, teilstrecke.Rohr, prev, null);
                    }
                    // The predecessor advances on every section, including ones already sized. The
                    // next section's predecessor is therefore always its direct neighbour on the
                    // current path.
                    prev = teilstrecke;
                }
            }
        }

        /// <summary>
        /// For drainage components a missing zeta value is never treated as mandatory, whatever the
        /// component or product.
        /// </summary>
        protected override bool IsZetaWertObligatory(IBauteilMitProdukt bauteil, IProdukt produkt)
        {
            return false;
        }

        /// <summary>
        /// Relies on teilstrecke.Rohr being set, because its nominal width and connection data are
        /// read for every fitting. The order of the type tests matters. BottomTurnBackFlip is also
        /// accepted as an IFormstückMitEinzelwiderstandsKurzzeichen, so it must be caught first to
        /// get the BackFlip or BottomTurn addition instead of Normal.
        /// </summary>
        protected override void BestimmeGewerksAbhängigeBauteile(Teilstrecke teilstrecke, Produktfolge rohrfolge)
        {
            foreach (IRohrnetzBauteil bauteil in teilstrecke.Bauteile)
            {
                if (bauteil is BelüftungsVentil belüftungsVentil)
                {
                    // Ventilation valves are handled only by their own rule; continue keeps them
                    // out of the tests below.
                    BestimmBelüftungsVentil(belüftungsVentil, teilstrecke);
                    continue;
                }

                if (bauteil is BottomTurnBackFlip bottomturn)
                {
                    this.TrySetzeFormstückProdukt<IFormstückMit2Anschlüssen>(
                        bottomturn,
                        rohrfolge,
                        teilstrecke.Rohr.Nennweite,
                        teilstrecke.Rohr.Eingang,
                        teilstrecke.Rohr.Ausgang,
                        bottomturn.IsBackFlip ? ProduktFormstückZusatz.BackFlip : ProduktFormstückZusatz.BottomTurn);
                }
                else if (bauteil is IFormstückMitEinzelwiderstandsKurzzeichen formstückBauteil)
                {
                    // Only installation parts can report an entry connection for the section's
                    // design flow direction; other fittings pass null.
                    Anschluss eingangsAnschluss = null;
                    if (bauteil is Einbauteil einbauteil)
                        eingangsAnschluss = einbauteil.GetEingangsAnschluss(teilstrecke.AuslegungsFließrichtung);

                    TrySetzeFormstückProdukt<IFormstückMit2Anschlüssen>(formstückBauteil, rohrfolge, teilstrecke.Rohr.Nennweite, teilstrecke.Rohr.Eingang, teilstrecke.Rohr.Ausgang, ProduktFormstückZusatz.Normal, eingangsAnschluss);
                }
                else if (bauteil is RückstauVerschluss rückstauVerschluss)
                {
                    BestimmRückstauVerschluss(rückstauVerschluss, teilstrecke);
                }
            }

            ErmittleBauteilProdukte<IAbwasserBauteilMitNennweitenAbhängigerDimensionierung>(teilstrecke, einbauteil =>
            {
            });
        }

        /// <summary>
        /// Picks the backflow closure whose product nominal width equals the section's pipe width
        /// exactly; there is no nearest-width fallback.
        /// </summary>
        private void BestimmRückstauVerschluss(RückstauVerschluss rückstauVerschluss, Teilstrecke teilstrecke)
        {
            // Rules and articles are cleared first, so every early return leaves the closure
            // without a stale product.
            rückstauVerschluss.AngewandteAuslegungsRegeln = string.Empty;
            rückstauVerschluss.ClearArtikel();
            var produktfolge = rückstauVerschluss.TryGetProduktfolge(_productData.ProduktfolgeProvider);

            // Without a product line the method stops silently, and no message is added.
            if (produktfolge == null)
                return;

            var produkte = rückstauVerschluss.GetProdukte<IRückstauVerschluss>(_productData.TechnischeDatenRepository, produktfolge);
            // SingleOrDefault throws if the product line holds two closures with the same nominal
            // width. It yields null when none matches.
            IRückstauVerschluss produkt = produkte.SingleOrDefault(p => p.Nennweite == teilstrecke.Rohr.Nennweite);

            if (produkt == null)
            {
                // The width is formatted as a plain decimal integer for the message text.
                var message = new InvalidBauteilException(rückstauVerschluss, DitaTextFactory.KeinePassendeArmaturInNennweiteGefunden(rückstauVerschluss.DisplayName, $"{teilstrecke.Rohr.Nennweite:D}", "Kein Rückstauverschluss in der Nennweite verfügbar"));
                MessageCollection.Add(message);
                return;
            }

            rückstauVerschluss.SetProdukt(produkt);
            rückstauVerschluss.AngewandteAuslegungsRegeln = DimensionierungsGrundlagen.Hydraulic.GetGrundBauteilInTeilstreckenNennweite(rückstauVerschluss.DisplayName);
        }

        /// <summary>
        /// Shared fitting lookup for the plain, BottomTurn and BackFlip cases. The formstückZusatz
        /// value selects the variant, and einbauteilEingangsAnschluss is only used by components
        /// that accept an entry connection.
        /// </summary>
        private void TrySetzeFormstückProdukt<TFormstück>(IFormstückMitEinzelwiderstandsKurzzeichen formstückBauteil, Produktfolge rohrfolge, int rohrNennweite, IGeometrieAnschlussDaten rohrEingang, IGeometrieAnschlussDaten rohrAusgang, ProduktFormstückZusatz formstückZusatz = ProduktFormstückZusatz.Normal, Anschluss einbauteilEingangsAnschluss = null)
                    where TFormstück : class, IFormstückMit2Anschlüssen
        {
            // Cleared before the lookup, so a fitting that is not found ends with no product and
            // no applied rule text.
            formstückBauteil.AngewandteAuslegungsRegeln = string.Empty;
            formstückBauteil.ClearArtikel();

            // Candidates come only from the given pipe product line's products.
            var formstück = this.ProductServices.FormstückErmittlungsService.TryGetFormstückMit2Anschlüssen<TFormstück>(rohrAusgang, rohrEingang, formstückBauteil.EinzelwiderstandsKurzzeichen, rohrfolge.Produkte, true, true, formstückZusatz);

            if (formstück == null)
            {
                InvalidBauteilException message;
                // BottomTurn and BackFlip fittings get their own message text; all other fittings
                // get the general one.
                if (formstückBauteil is BottomTurnBackFlip)
                    message = new InvalidBauteilException(formstückBauteil, DitaTextFactory.KeinPassendesFormstueckBackFlipBottomTurn(formstückBauteil.DisplayName, rohrNennweite.ToString()));
                else
                    message = new InvalidBauteilException(formstückBauteil, DitaTextFactory.KeinPassendesFormstueck(formstückBauteil.DisplayName, rohrNennweite.ToString()));

                MessageCollection.Add(message);
                return;
            }

            // Components that can take an entry connection always use this overload, even when the
            // connection is null because the fitting is not an installation part.
            if (formstückBauteil is IBauteilHatSetProduktMitEingangsAnschluss erweitertesBauteil)
            {
                erweitertesBauteil.SetProdukt(formstück, einbauteilEingangsAnschluss);
            }
            else
            {
                formstückBauteil.SetProdukt(formstück);
            }
            formstückBauteil.AngewandteAuslegungsRegeln = DimensionierungsGrundlagen.Hydraulic.GetGrundBauteilInTeilstreckenNennweite(formstückBauteil.DisplayName);
        }

        /// <summary>
        /// Chooses a ventilation valve by a cost ranking and sets the cheapest candidate.
        /// Out-of-range candidates stay eligible as a last resort. Internal rather than private, so
        /// it can also be called from outside this class within the assembly.
        /// </summary>
        internal void BestimmBelüftungsVentil(BelüftungsVentil belüftungsVentil, Teilstrecke teilstrecke)
        {
            belüftungsVentil.AngewandteAuslegungsRegeln = string.Empty;
            belüftungsVentil.ClearArtikel();
            // Without a product line the valve is left cleared and no message is added.
            var produktfolge = belüftungsVentil.TryGetProduktfolge(_productData.ProduktfolgeProvider);
            if (produktfolge == null)
                return;

            var produkte = belüftungsVentil.GetProdukte<IBelüftungsVentil>(_productData.TechnischeDatenRepository, produktfolge);
            var ausgewähltesProdukt = produkte
                                        .Select(formstück =>
                                        {
                                            double dif;
                                            // Inside the width range, the cost is the distance
                                            // between the valve's smallest connection diameter and
                                            // the pipe width. For a pipe of width 100, a valve
                                            // with minimum diameter 110 costs 10. A valve whose
                                            // range starts above the pipe costs 9999999, and one
                                            // whose range ends below the pipe costs 10000000.
                                            if (formstück.VonNennweite.HasValue && teilstrecke.Rohr.Nennweite < formstück.VonNennweite.Value)
                                                dif = 9999999;
                                            else if (formstück.BisNennweite.HasValue && teilstrecke.Rohr.Nennweite > formstück.BisNennweite.Value)
                                                dif = 10000000;
                                            else
                                                dif = Math.Abs(formstück.Anschluss.MinimalerVerbindungsdurchmesserInMillimeter - teilstrecke.Rohr.Nennweite);
                                            // The two fixed out-of-range costs make any in-range
                                            // valve with a normal diameter win. Between the
                                            // out-of-range ones, a valve meant for larger pipes is
                                            // ranked one step ahead of one meant for smaller
                                            // pipes.
                                            return new { Kosten = dif, Produkt = formstück };
                                        })
                                        .OrderBy(p => p.Kosten)
                                        .FirstOrDefault();

            // Null only when the product line yields no valves at all.
            if (ausgewähltesProdukt == null)
            {
                var message = new InvalidBauteilException(belüftungsVentil, DitaTextFactory.KeinPassendesFormstueck(belüftungsVentil.DisplayName, teilstrecke.Rohr.Nennweite.ToString()));
                MessageCollection.Add(message);
                return;
            }

            belüftungsVentil.SetProdukt(ausgewähltesProdukt.Produkt);
            belüftungsVentil.AngewandteAuslegungsRegeln = DimensionierungsGrundlagen.Hydraulic.GetGrundBauteilInTeilstreckenNennweite(belüftungsVentil.DisplayName);

            // A cost of 10000000 means the best candidate's range ends below the pipe width. The
            // valve is still set, but a too-small warning is added. For a pipe of width 100 with
            // only a valve limited to 75, that valve is chosen and the warning appears.
            if (ausgewähltesProdukt.Kosten >= 10000000)
            {
                var warning = new InvalidBauteilException(belüftungsVentil, DitaTextFactory.AW_BelueftungsventilZuKlein());
                MessageCollection.Add(warning);
            }
        }

        protected override void BestimmeVerzweigungsBauteilProdukte(IRohrfolgeErmittler rohrfolgeErmittler, Teilstrecke aktuelleTeilstrecke, Teilstrecke dimensionierungsVorgänger, IRohr rohrVonVorgängerTeilstrecke)
        {
            // Only pressure-pipe sections that are not DruckentwässerungsTeilstrecke instances are
            // skipped. Pressure-drainage sections still go through the junction checks below.
            if (!(aktuelleTeilstrecke is DruckentwässerungsTeilstrecke) && aktuelleTeilstrecke.Merkmale.TeilstreckenTyp == TeilstreckenTyp.Abwasser.Druckrohr)
            {
                //Sonderfall mit Druckentwässerung; Verzweigungsbauteile gibt es hier in der berechneten Richtung nur am Ende der ersten Teilstrecke nach Pumpe
                return;
            }

            // With a predecessor, only the end node shared with that predecessor is sized here.
            // Without one, both the start and the end junction are considered.
            if (aktuelleTeilstrecke.StartNodeVerzweigungsSegment != null
                && (dimensionierungsVorgänger == null || aktuelleTeilstrecke.StartNode.Teilstrecken.Contains(dimensionierungsVorgänger)))
                BestimmeVerzweigungsBauteilProdukte(rohrfolgeErmittler, _verzweigungsBauteilAuslegungsRegel, aktuelleTeilstrecke, aktuelleTeilstrecke.Rohr, aktuelleTeilstrecke.StartNodeVerzweigungsSegment, _superTubeRohrfolgenErkennung, this.MessageCollection);

            if (aktuelleTeilstrecke.EndNodeVerzweigungsSegment != null
                && (dimensionierungsVorgänger == null || aktuelleTeilstrecke.EndNode.Teilstrecken.Contains(dimensionierungsVorgänger)))
                BestimmeVerzweigungsBauteilProdukte(rohrfolgeErmittler, _verzweigungsBauteilAuslegungsRegel, aktuelleTeilstrecke, aktuelleTeilstrecke.Rohr, aktuelleTeilstrecke.EndNodeVerzweigungsSegment, _superTubeRohrfolgenErkennung, this.MessageCollection);
        }

        /// <summary>
        /// Static entry point for callers without an instance. It acts only when the section's
        /// first installation part is a branch segment; otherwise it does nothing.
        /// </summary>
        public static void BestimmeSwFallleitungVerzweigungsBauteilProdukte(IRohrfolgeErmittler rohrfolgeErmittler,
                                                                          IVerzweigungsBauteilAuslegungsRegel verzweigungsBauteilAuslegungsRegel,
                                                                          Teilstrecke aktuelleTeilstrecke,
                                                                          IRohr rohrAktuelleTeilstrecke,
                                                                          ISuperTubeRohrfolgenErkennung superTubeRohrfolgenErkennung,
                                                                          IMessageCollection messageCollection)
        {
            if (!(aktuelleTeilstrecke.Einbauteile.FirstOrDefault() is VerzweigungsSegment verzweigungsSegment))
                return;

            BestimmeVerzweigungsBauteilProdukte(rohrfolgeErmittler, verzweigungsBauteilAuslegungsRegel, aktuelleTeilstrecke, rohrAktuelleTeilstrecke, verzweigungsSegment, superTubeRohrfolgenErkennung, messageCollection);
        }

        /// <summary>
        /// Gathers the sections meeting at the segment's main component. It requires exactly three
        /// for a T-piece or four for a cross piece, gives each a pipe, and passes them to the
        /// branch rule. Any other main component type is ignored.
        /// </summary>
        private static void BestimmeVerzweigungsBauteilProdukte(IRohrfolgeErmittler rohrfolgeErmittler,
                                                                                IVerzweigungsBauteilAuslegungsRegel verzweigungsBauteilAuslegungsRegel,
                                                                                Teilstrecke aktuelleTeilstrecke,
                                                                                IRohr rohrAktuelleTeilstrecke,
                                                                                VerzweigungsSegment verzweigungsSegment,
                                                                                ISuperTubeRohrfolgenErkennung superTubeRohrfolgenErkennung,
                                                                                IMessageCollection messageCollection)
        {
            var hauptBauteil = verzweigungsSegment.HauptBauteil;
            if (hauptBauteil is AbwasserTstück tstück)
            {
                // BestimmeGemeinsameTeilstrecken is inherited from the base class and supplies the
                // sections attached to the T-piece.
                var angeschlosseneTeilstrecken = BestimmeGemeinsameTeilstrecken(tstück, aktuelleTeilstrecke);

                // With any other count the method returns without clearing the T-piece's article.
                if (angeschlosseneTeilstrecken.Length != 3)
                    return;

                var rohre = new IRohr[3];
                for (int i = 0; i < 3; i++)
                {
                    var ts = angeschlosseneTeilstrecken[i];
                    // Sections that have no pipe yet borrow the current section's pipe, so the
                    // T-piece can be sized before its neighbours are.
                    rohre[i] = ts.Rohr ?? rohrAktuelleTeilstrecke;
                }

                // A null only remains when the current section's pipe is null too. The T-piece
                // then loses its article and is not sized.
                if (rohre.Any(r => r == null))
                {
                    tstück.ClearArtikel();
                    return;
                }

                // An exact match on the run is demanded only if every run segment (not a branch)
                // is a pressure pipe.
                bool durchgangMussGenauMatchen = GetDurchgangMussGenauMatchen(tstück, angeschlosseneTeilstrecken, segment => tstück.IstAbzweig(segment));

                verzweigungsBauteilAuslegungsRegel.BestimmeVerzweigungsProdukt(rohrfolgeErmittler,
                    new[]
                    {
                        new VerzweigungsSegmentDetails(angeschlosseneTeilstrecken[0], tstück, rohre[0]),
                        new VerzweigungsSegmentDetails(angeschlosseneTeilstrecken[1], tstück, rohre[1]),
                        new VerzweigungsSegmentDetails(angeschlosseneTeilstrecken[2], tstück, rohre[2]),
                    },
                    3,
                    tstück.TryGetAbzweigWinkel(tstück.Abzweig),
                    durchgangMussGenauMatchen: durchgangMussGenauMatchen
                );
            }
            else
            {
                hauptBauteil = verzweigungsSegment.HauptBauteil;
                if (hauptBauteil is AbwasserKreuzstück kreuzstück)
                {
                    var angeschlosseneTeilstrecken = BestimmeGemeinsameTeilstrecken(kreuzstück, aktuelleTeilstrecke);

                    if (angeschlosseneTeilstrecken.Length != 4)
                        return;

                    // The logging block, keyed by the cross piece's main component id, covers the
                    // whole sizing step and is closed by using, even on early returns.
                    using (var opLog = messageCollection.CreateLoggingBlock("BestimmeAbwasserKreuzStück:" + kreuzstück.HauptBauteil.ObjectId))
                    {
                        var rohre = new IRohr[4];
                        for (int i = 0; i < 4; i++)
                        {
                            var ts = angeschlosseneTeilstrecken[i];
                            rohre[i] = ts.Rohr ?? rohrAktuelleTeilstrecke;
                        }

                        if (rohre.Any(r => r == null))
                        {
                            kreuzstück.ClearArtikel();
                            return;
                        }

                        bool durchgangMussGenauMatchen = GetDurchgangMussGenauMatchen(kreuzstück, angeschlosseneTeilstrecken, segment => kreuzstück.IstAbzweig(segment));

                        // A product cannot be found for a super-tube cross piece that needs an
                        // exact run match. A message without the delete quick fix is added, no
                        // product is determined, and the existing article is not cleared here.
                        if (durchgangMussGenauMatchen && angeschlosseneTeilstrecken.Any(superTubeRohrfolgenErkennung.IsSuperTubeTeilstrecke))
                        {
                            messageCollection.Add(new InvalidBauteilExceptionWithoutDeleteQuickFix(kreuzstück, DitaTextFactory.ProduktFuerSuperTubeKreuzstueckKannNichtErmitteltWerden()));
                            return;
                        }

                        verzweigungsBauteilAuslegungsRegel.BestimmeVerzweigungsProdukt(rohrfolgeErmittler,
                            new[]
                            {
                                new VerzweigungsSegmentDetails(angeschlosseneTeilstrecken[0], kreuzstück, rohre[0]),
                                new VerzweigungsSegmentDetails(angeschlosseneTeilstrecken[1], kreuzstück, rohre[1]),
                                new VerzweigungsSegmentDetails(angeschlosseneTeilstrecken[2], kreuzstück, rohre[2]),
                                new VerzweigungsSegmentDetails(angeschlosseneTeilstrecken[3], kreuzstück, rohre[3]),
                            },
                            4,
                            kreuzstück.TryGetAbzweigWinkel(kreuzstück.Abzweig1),
                            durchgangMussGenauMatchen: durchgangMussGenauMatchen
                        );
                    }
                }
            }
        }

        /// <summary>
        /// All over an empty sequence returns true. If no run segments are found, an exact run
        /// match is therefore demanded. For a T-piece whose two run sections are both pressure
        /// pipes, the result is true; if one is a gravity section, it is false.
        /// </summary>
        private static bool GetDurchgangMussGenauMatchen(KomplexesBauteil verzweigungsStück, Teilstrecke[] angeschlosseneTeilstrecken, Func<VerzweigungsSegment, bool> isAbzweig)
        {
            return GetDurchgangsTeilstrecken(verzweigungsStück, angeschlosseneTeilstrecken, isAbzweig).All(IsTeilstreckenTypBeiDemDurchgangGenauMatchenMuss);
        }

        private static IEnumerable<Teilstrecke> GetDurchgangsTeilstrecken(KomplexesBauteil verzweigungsStück, Teilstrecke[] angeschlosseneTeilstrecken, Func<VerzweigungsSegment, bool> isAbzweig)
        {
            var teilstrecken = new List<Teilstrecke>();
            // Run segments are the branch segments of the component that isAbzweig rejects.
            foreach (var segment in verzweigungsStück.Einbauteile.OfType<VerzweigungsSegment>().Where(segment => !isAbzweig(segment)))
            {
                // Single throws unless exactly one attached section contains the run segment.
                teilstrecken.Add(angeschlosseneTeilstrecken.Single(ts => ts.Einbauteile.Contains(segment)));
            }

            return teilstrecken;
        }

        private static bool IsTeilstreckenTypBeiDemDurchgangGenauMatchenMuss(Teilstrecke teilstrecke)
        {
            // The Abwasser3/Abwasser4 kinds of another version stand in no section type here.
            return teilstrecke.Merkmale.TeilstreckenTyp == TeilstreckenTyp.Abwasser.Druckrohr;
        }

        /// <summary>
        /// Reducers are only looked for when both this section and its predecessor have a pipe. The
        /// first section of a path, which has no predecessor pipe, gets none.
        /// </summary>
        protected override void ErmittleTeilstreckenReduzierstücke(IRohrfolgeErmittler rohrfolgeErmittler,
                                                                   Teilstrecke teilstrecke,
                                                                   Teilstrecke dimensionierungsVorgänger,
                                                                   IRohr rohrVonVorgängerTeilstrecke)
        {
            if (teilstrecke.Rohr != null && rohrVonVorgängerTeilstrecke != null)
                base.ErmittleTeilstreckenReduzierstücke(rohrfolgeErmittler, teilstrecke, dimensionierungsVorgänger, rohrVonVorgängerTeilstrecke);
        }

        protected override void SetWinkelDaten(Teilstrecke teilstrecke, MultiWinkelBauteil[] multiWinkelBauteile, Produktfolge rohrfolge)
        {
            base.SetWinkelDaten(teilstrecke, multiWinkelBauteile, rohrfolge);
        }

        /// <summary>
        /// Products are determined from the section's pipe width, medium and fluid temperature, so
        /// the section must already have a pipe.
        /// </summary>
        protected override void ErmittleProdukt(IBauteilMitZuDimensionierendemProdukt bauteil, Teilstrecke teilstrecke)
        {
            ProduktErmittlungsRegel.ErmittleProdukt(bauteil, teilstrecke.Rohr.Nennweite, teilstrecke.Medium, teilstrecke.FluidTemperatur);
        }
    }
}
