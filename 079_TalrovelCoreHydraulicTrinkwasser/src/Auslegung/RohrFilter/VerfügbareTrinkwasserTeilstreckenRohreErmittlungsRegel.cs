/*
 * Applies the general pipe filters and the drinking-water pipe filters to the sections of the flow
 * paths, and writes start, end, failures and per-section results to the current design logger. The
 * two filter sets are merged once, in the constructor, into one array sorted by priority. The
 * three entry points each pass this array, or a subset of it, to the base class, which fills
 * BereitsErmittelteVerfügbareRohre. After filtering, NachAnwendungVonRohrFiltern walks each chain
 * from its outlet and reduces sections sized by flow velocity to a single pipe. It does this so
 * that no section is chosen smaller than the section downstream. Size increases between two
 * ring-main sections get a ring-specific message.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Contracts.RohrFolgen;
using Talrovel.Core.Hydraulic.Fluid.Contracts;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Services.Auslegung.RohrFilter;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Logger;
using Talrovel.Core.Products;
using Talrovel.Material.TechnicalData.Extensions;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Messages.Contracts;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.RohrFilter
{
    using Trinkwasser = Talrovel.Core.Hydraulic.Shared.DimensionierungsGrundlagen.Trinkwasser;

    internal class VerfügbareTrinkwasserTeilstreckenRohreErmittlungsRegel : VerfügbareTeilstreckenRohreErmittlungsRegel
    {
        #region property

        /// <summary>
        /// Holds the merged filters in ascending order of Priority. OrderBy is stable, so on equal
        /// priority the general filters stay ahead of the drinking-water ones.
        /// </summary>
        private readonly TeilstreckenRohrFilter[] _alleVerfügbarenRohrFilter;
        private readonly IAuslegungsLoggerFactory _auslegungsLoggerFactory;

        /// <summary>
        /// The logger is fetched from the factory on every access, so each call writes to whatever
        /// logger is current at that moment.
        /// </summary>
        private BackTrackLoggingBase Logger => _auslegungsLoggerFactory.GetCurrentLogger();

        protected override IEnumerable<TeilstreckenRohrFilter> StandardRohrFilter => _alleVerfügbarenRohrFilter;

        #endregion

        #region constructor

        public VerfügbareTrinkwasserTeilstreckenRohreErmittlungsRegel(IMessageCollection messageCollection, TeilstreckenRohrFilter[] allgemeineRohrFilter, ITrinkwasserTeilstreckenRohrFilter[] trinkwasserRohrFilter
            , IAuslegungsLoggerFactory auslegungsLoggerFactory, IProductData productData) :
            base(messageCollection, productData)
        {
            _auslegungsLoggerFactory = auslegungsLoggerFactory;

            var filters = allgemeineRohrFilter;
            {
                // When no drinking-water filters are passed, only the general filters are used.
                if (trinkwasserRohrFilter != null)
                {
                    // Cast throws InvalidCastException if a drinking-water filter does not derive
                    // from TeilstreckenRohrFilter.
                    filters = filters.Concat(trinkwasserRohrFilter.Cast<TeilstreckenRohrFilter>()).ToArray();
                }
            }

            _alleVerfügbarenRohrFilter = filters.OrderBy(c => c.Priority).ToArray();
        }

        #endregion

        #region method

        public override Dictionary<Teilstrecke, IRohr[]> ErmittleVerfügbareRohre(IRohrfolgeErmittler rohrfolgeErmittler,
            IEnumerable<IAusgelegterFließweg> fließwege, IFluid fluid, Medium? fließwegMedium, IRohrFilterArgs args)
        {
            // Every flow path must implement IFluidFließweg, otherwise Cast throws while the array
            // is built.
            var fluidFließwege = fließwege.Cast<IFluidFließweg>().ToArray();

            try
            {
                Logger.WriteLine("Start: Anwenden der Rohrfilter");

                // The base call fills BereitsErmittelteVerfügbareRohre, which is returned after
                // logging.
                base.ErmittleVerfügbareRohre(rohrfolgeErmittler, fluidFließwege, fluid, fließwegMedium, args);
            }
            catch (Exception ex)
            {
                Logger.WriteLine("Exception: '{0}'", ex.Message);

                // The bare throw rethrows the original exception with its stack trace after the
                // message has been logged.
                throw;
            }
            finally
            {
                // The finally block logs the per-section results even when filtering failed, so a
                // partial result also shows up in the log.
                Logger.LoggeFließwegUndTeilstreckenDetails(fluidFließwege, BereitsErmittelteVerfügbareRohre);

                Logger.WriteLine("Ende: Anwenden der Rohrfilter");
            }

            return BereitsErmittelteVerfügbareRohre;
        }

        public override Dictionary<Teilstrecke, IRohr> ErmittleRohreNachFließgeschwindigkeit(IRohrfolgeErmittler rohrfolgeErmittler, IEnumerable<IEnumerable<Teilstrecke>> teilstreckenKetten,
            IFluid fluid, Medium? fließwegMedium, IRohrFilterArgs args)
        {
            // The chains are materialised once, because they are used both for filtering and for
            // logging.
            var ketten = teilstreckenKetten as IEnumerable<Teilstrecke>[] ?? teilstreckenKetten.ToArray();

            try
            {
                Logger.WriteLine("Start: Anwenden der Rohrfilter");

                // The pressure-stage transition filter is excluded by its string id when sizing
                // purely by flow velocity.
                var rohrFilters = _alleVerfügbarenRohrFilter.Where(rf => rf.RohrFilterId != "DruckstufenÜbergangRohrFilter");

                base.ErmittleVerfügbareRohre(rohrfolgeErmittler, ketten, rohrFilters, fluid, fließwegMedium, args, exklusivNachFließgeschwindigkeit: true);
            }
            catch (Exception ex)
            {
                Logger.WriteLine("Exception: '{0}'", ex.Message);

                throw;
            }
            finally
            {
                Logger.LoggeTeilstreckenDetails(ketten, BereitsErmittelteVerfügbareRohre, fließwegMedium);

                Logger.WriteLine("Ende: Anwenden der Rohrfilter");
            }

            // Single throws unless every section ends with exactly one pipe.
            // NachAnwendungVonRohrFiltern only reduces lists longer than one, so a section that
            // the filters leave empty makes this call throw.
            var result = BereitsErmittelteVerfügbareRohre.ToDictionary(tupel => tupel.Key, tupel => tupel.Value.Single());
            return result;
        }

        public override Dictionary<Teilstrecke, IRohr[]> ErmittleRohreUnterBerücksichtigungVorgegebenerNennweiten(
            IRohrfolgeErmittler rohrfolgeErmittler, IEnumerable<Teilstrecke> teilstrecken, IFluid fluid, Medium? fließwegMedium, IRohrFilterArgs args)
        {
            // Only the preset-nominal-size filter and the inliner outer-pipe filter take part
            // here, whatever their other priorities are.
            var filter = _alleVerfügbarenRohrFilter.Where(f => f is VorgegebeneNennweiteRohrFilter || f is InlinerAußenrohrFilter).ToArray();

            return base.ErmittleRohreUnterBerücksichtigungVorgegebenerNennweiten(rohrfolgeErmittler, teilstrecken, filter, fluid, fließwegMedium, args);
        }

        protected override void NachAnwendungVonRohrFiltern(IDictionary<Teilstrecke, IRohr[]> verfügbareTeilstreckenRohre,
            Teilstrecke[][] teilstreckenFolgen, bool exklusivNachFließgeschwindigkeit, Medium? fließwegMedium, IRohrFilterArgs args)
        {
            // The args must implement ITrinkwasserRohrFilterArgs, otherwise the cast throws before
            // any chain is processed.
            var tWOptions = ((ITrinkwasserRohrFilterArgs)args).TrinkwasserOptions;

            foreach (var folge in teilstreckenFolgen)
            {
                // Enumerable.Reverse walks each chain from the outlet upstream, so when a section
                // is processed, the pipe chosen for its downstream neighbour is already known.
                var rückwärtsTeilstreckenFolge = Enumerable.Reverse(folge); // Iteration in umgekehrter Reihenfolge beginnend beim Fließweg Austritt

                // Reset for each chain, so the outlet section has no downstream limit.
                IRohr nachfolgendesKleinstesRohr = null;

                foreach (var teilstrecke in rückwärtsTeilstreckenFolge)
                {
                    // For frost-proof liquid (water with glycol) the data of the design case is used,
                    // as for every other medium. This data only feeds the reason text.
                    var frost = fließwegMedium == Medium.WasserMitGlykol;
                    var daten = frost ? teilstrecke.GetTeilstreckenDatenDesBetriebsFalls(BetriebsFall.Auslegung) : teilstrecke.AuslegungsFall;

                    // A section is reduced when the call demands velocity-only sizing or the
                    // options demand it for this section type and medium. Sections that already
                    // have one pipe or none are skipped. TeilstreckenTyp.Value throws if the type
                    // is unset.
                    if ((exklusivNachFließgeschwindigkeit ||
                        tWOptions.TrinkwasserDimensionierungsOptionen.NennweitenBerechnungsOptionen.GetAusschließlichNachFließgeschwindigkeitDimensionieren(teilstrecke.Merkmale.TeilstreckenTyp.Value, teilstrecke.Medium))
                        && verfügbareTeilstreckenRohre[teilstrecke].Length > 1)
                    {
                        // Takes the first pipe that IstRohrKleiner does not report as smaller than
                        // the downstream pipe. If every pipe is reported smaller, the first pipe
                        // is taken instead.
                        var rohr = verfügbareTeilstreckenRohre[teilstrecke].FirstOrDefault(r => nachfolgendesKleinstesRohr == null || !r.IstRohrKleiner(nachfolgendesKleinstesRohr))
                                   ?? verfügbareTeilstreckenRohre[teilstrecke].FirstOrDefault(); // wenn das nachfolgende Rohr dünner ist, nimm das kleinstmögliche Rohr
                        verfügbareTeilstreckenRohre[teilstrecke] = rohr != null ? new[] {rohr} : new IRohr[0];

                        // Sections drawn as floor ring lines get the single-pipe
                        // reduction without a reason text.
                        if (teilstrecke.Merkmale.TeilstreckenTypAusZeichnung != TeilstreckenTyp.Trinkwasser.StockwerksRingleitung)
                        {
                            // The reason states the maximum flow velocity taken from the filter
                            // result. Value throws if that velocity was never set.
                            teilstrecke.AuslegungsGründe.AddGrundFürReduzierungAuf1Rohr(
                                MaximaleFließgeschwindigkeitsRohrFilter.CheckAdjustNormVerweisInGrundMaxFließg(Trinkwasser.GetGrundMaxFließgExklusiv(((FluidTeilstreckenErgebnis)daten.GetTrinkwasserDaten()).MaxFließgeschwindigkeitGemäßRohrFilter.Value.GetGlobalDisplayStringInMs(), daten.GetTrinkwasserDaten().FließgeschwindigkeitsAuswahlZusatz)));
                        }
                    }

                    // Passes this section's first remaining pipe upstream. If the list is empty,
                    // the value is null and the next upstream section has no limit.
                    nachfolgendesKleinstesRohr = verfügbareTeilstreckenRohre[teilstrecke].FirstOrDefault();
                }
            }
        }

        protected override IMessage ErzeugeNennweitenVergrößerungsMessage(Teilstrecke vorhergehendeTeilstrecke, Teilstrecke teilstrecke, IRohr kleinstesRohr,
            IRohr[] vorhergehendeRohre)
        {
            // Only when both sections are ring-main sections does the message name the ring. It
            // shows the smallest pipe's size and the last preceding pipe's size. All other cases
            // go to the base message.
            if (teilstrecke.Merkmale.TeilstreckenTyp == TeilstreckenTyp.Trinkwasser.StockwerksRingleitung &&
                vorhergehendeTeilstrecke.Merkmale.TeilstreckenTyp == TeilstreckenTyp.Trinkwasser.StockwerksRingleitung)
            {
                return MessageFactory.CreateMessage(
                    new InvalidTeilstreckenException(teilstrecke,
                        Messages.Services.DitaTextFactory.NennweitenVergroesserungImRing(kleinstesRohr.Nennweite.ToString(),
                            vorhergehendeRohre.Last().Nennweite.ToString())));
            }

            return base.ErzeugeNennweitenVergrößerungsMessage(vorhergehendeTeilstrecke, teilstrecke, kleinstesRohr, vorhergehendeRohre);
        }

        #endregion
    }
}
