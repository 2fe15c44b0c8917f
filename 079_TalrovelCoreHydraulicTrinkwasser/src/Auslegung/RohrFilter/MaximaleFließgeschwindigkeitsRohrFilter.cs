/*
 * For one section, the filter chooses the result data of operating case 2 or of the design case,
 * takes the velocity limit from a preset on that data or from
 * MaximaleTeilstreckenFließgeschwindigkeitsErmittlungsRegel, and keeps each pipe whose mean
 * velocity at the section's flow stays within the limit. Pipes below nominal size 20 in a
 * circulation or cold-water path are checked against a separate circulation limit instead. The
 * limit and a reason text are written back to the section's result data and design reasons. Pipe
 * arrays are read as largest first: the last entry is treated as the smallest pipe and the first
 * surviving entry as the largest. If no pipe passes, an info-level RohrFilterException ends the
 * filter instead of a return value.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Common.Utilities;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Core.Hydraulic.Services.Auslegung.RohrFilter;
using Talrovel.Core.Hydraulic.Services.Auslegung.RohrFilter.Exceptions;
using DimensionierungsGrundlagen = Talrovel.Core.Hydraulic.Shared.DimensionierungsGrundlagen;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;
using Microsoft.Practices.Unity;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.RohrFilter
{
    /// <summary>
    /// Rohrfilter für Trinkwasseranlagen, wenn die maximale Fließgeschwindigkeit überschritten wird.
    /// </summary>
    internal class MaximaleFließgeschwindigkeitsRohrFilter : TeilstreckenRohrFilter, ITrinkwasserTeilstreckenRohrFilter
    {
        /// <summary>
        /// ID des MaximaleFließgeschwindigkeitsRohrFilter
        /// </summary>
        public new const string Id = "MaximaleFließgeschwindigkeit";

        /// <summary>
        /// Gibt die Priorität bzw. die Reihenfolge der Anwendung des Filters an.
        /// </summary>
        public override int Priority => 10;

        /// <summary>
        /// Supplies the limit and its reason whenever the section's result data carries no preset
        /// maximum velocity.
        /// </summary>
        private readonly MaximaleTeilstreckenFließgeschwindigkeitsErmittlungsRegel _maxFließgeschwindigkeitsErmittlungsRegel;



        /// <summary>
        /// Erstellt eine neue Instanz von <see cref="MaximaleFließgeschwindigkeitsRohrFilter"/>.
        /// </summary>
        [InjectionConstructor]
        public MaximaleFließgeschwindigkeitsRohrFilter(MaximaleTeilstreckenFließgeschwindigkeitsErmittlungsRegel maxFließgeschwindigkeitsErmittlungsRegel)
            : this(maxFließgeschwindigkeitsErmittlungsRegel, Id)
        {
        }



        /// <summary>
        /// Initiiert eine neue Instanz
        /// </summary>
        protected MaximaleFließgeschwindigkeitsRohrFilter(MaximaleTeilstreckenFließgeschwindigkeitsErmittlungsRegel maxFließgeschwindigkeitsErmittlungsRegel, string id)
            : base(id)
        {
            _maxFließgeschwindigkeitsErmittlungsRegel = maxFließgeschwindigkeitsErmittlungsRegel;
        }



        /// <inheritdoc />
        protected override IRohr[] FiltereZulässigeRohre(IRohr[] verfügbareRohre, Teilstrecke teilstrecke, IFluid fluid, Medium? fließwegMedium, IRohrFilterArgs args)
        {
            // The cast throws if the arguments do not implement ITrinkwasserRohrFilterArgs, so
            // callers of this filter must pass drinking-water arguments.
            var trinkwasserOptionen = ((ITrinkwasserRohrFilterArgs)args).TrinkwasserOptions;
            // Without a flow-path medium the design case is used, otherwise the case in which that
            // medium flows; FiltereRohreNachFließgeschwindigkeit picks the same data, so the
            // limit and the flow come from one set.
            var teilstreckenErgebnis = (fließwegMedium == null ? teilstrecke.AuslegungsFall : teilstrecke.GetTeilstreckenDatenDesBetriebsFallsForMedium(fließwegMedium.Value)).GetTrinkwasserDaten();
            // Cleared before the early returns, so an empty candidate list or a drawn
            // drinking-water section leaves no limit from an earlier run.
            teilstreckenErgebnis.MaxFließgeschwindigkeitGemäßRohrFilter = null;
            if (!verfügbareRohre.Any()) return verfügbareRohre;
            // Sections drawn as pipes of the schematic pass every pipe unchanged and get no limit
            // recorded.
            if (teilstrecke.Merkmale.TeilstreckenTypAusZeichnung == TeilstreckenTyp.Trinkwasser.RohrSchaltbild) return verfügbareRohre;

            StrömungsGeschwindigkeit maximaleFließgeschwindigkeitAllgemein;
            FließgeschwindigkeitenDimensionierungsGrund fließgeschwindigkeitenDimensionierungsGrund;
            // A preset on the result data wins over the rule and is reported with the reason
            // Nennweitendiagramm.
            if (teilstreckenErgebnis.MaxFließgeschwindigkeitVorgabe != null)
            {
                maximaleFließgeschwindigkeitAllgemein = teilstreckenErgebnis.MaxFließgeschwindigkeitVorgabe.Value;
                fließgeschwindigkeitenDimensionierungsGrund = FließgeschwindigkeitenDimensionierungsGrund.Nennweitendiagramm;
            }
            else
            {
                maximaleFließgeschwindigkeitAllgemein = _maxFließgeschwindigkeitsErmittlungsRegel.ErmittleMaximaleFließgeschwindigkeit(teilstrecke, fließwegMedium, trinkwasserOptionen.TrinkwasserDimensionierungsOptionen, out fließgeschwindigkeitenDimensionierungsGrund);
            }

            // Stays empty throughout this method, so GetFließgeschwindigkeitsAuswahlZusatz always
            // returns the reason's description and the message texts receive an empty extra.
            var auswahlGrundZusatz = string.Empty;
            var dimensionierungsOptionen = trinkwasserOptionen.TrinkwasserDimensionierungsOptionen;
            // Chooses the cold-water or the hot-water circulation options by the section's own
            // medium, not by the flow-path medium; the value only takes effect for pipes below
            // nominal size 20 in GetAnzuwendendeMaximaleFließgeschwindigkeit.
            var maxFließgeschwindigkeitFürZirkulationKleinerDn20 = teilstrecke.Medium == Medium.KaltwasserZirkulation
                ? dimensionierungsOptionen.PwcImZirkulationsDimensionierungsOptionen.MaxFließgeschwindigkeitFürKleinerDn20
                : dimensionierungsOptionen.PwhImZirkulationsDimensionierungsOptionen.MaxFließgeschwindigkeitFürKleinerDn20;
            // The out velocity is that of the last pipe checked, which is the last array entry; it
            // is non-null here because the early return above guarantees at least one pipe.
            var verfügbareRohrePasstZuMaxFließgAllgemein = FiltereRohreNachFließgeschwindigkeit(fluid, verfügbareRohre, teilstrecke, fließwegMedium, maximaleFließgeschwindigkeitAllgemein, maxFließgeschwindigkeitFürZirkulationKleinerDn20, out var mittlereFließgeschwindigkeitKleinstesRohr, out var größtesIgnoriertesRohr).ToArray();
            // When all pipes pass, this general limit and an empty extra text remain as the
            // recorded result.
            teilstreckenErgebnis.MaxFließgeschwindigkeitGemäßRohrFilter = maximaleFließgeschwindigkeitAllgemein;
            teilstreckenErgebnis.FließgeschwindigkeitsAuswahlZusatz = string.Empty;
            if (!verfügbareRohrePasstZuMaxFließgAllgemein.Any())
            {
                // No pipe meets its limit, so the last entry, read as the smallest pipe, is the
                // one reported.
                var kleinstesRohrDeklassiert = verfügbareRohre.Last();

                // The limit is recomputed for that pipe. For example, in a cold-water section
                // whose last entry has nominal size 15, the circulation limit is reported with
                // reason MaximaleFließgeschwindigkeit instead of the general one. A null reason
                // keeps the earlier reason.
                teilstreckenErgebnis.MaxFließgeschwindigkeitGemäßRohrFilter = GetAnzuwendendeMaximaleFließgeschwindigkeit(teilstrecke, fließwegMedium, kleinstesRohrDeklassiert, maximaleFließgeschwindigkeitAllgemein, maxFließgeschwindigkeitFürZirkulationKleinerDn20, out var grundKleinstesRohr);
                if (grundKleinstesRohr != null)
                    fließgeschwindigkeitenDimensionierungsGrund = grundKleinstesRohr.Value;

                teilstreckenErgebnis.FließgeschwindigkeitsAuswahlZusatz = GetFließgeschwindigkeitsAuswahlZusatz(auswahlGrundZusatz, fließgeschwindigkeitenDimensionierungsGrund);
                
                // A fixed nominal size throws its own message before any design reason is recorded
                // on the section.
                if (teilstrecke.Merkmale.FestgelegteNennweite != null)
                {
                    var displayMaxFließg = teilstreckenErgebnis.MaxFließgeschwindigkeitGemäßRohrFilter.Value.GetGlobalDisplayStringInMs();
                    var ausgewählteNennweite = teilstrecke.Merkmale.FestgelegteNennweite.ToString();
                    var displayFließgDesKleinstenRohrs = mittlereFließgeschwindigkeitKleinstesRohr.Value.GetGlobalDisplayStringInMs();
                    var displayVolumenstrom = teilstreckenErgebnis.Volumenstrom.Value.GetGlobalDisplayStringInLs();
                    var meldung = DitaTextFactory.MaximaleFliessgeschwindigkeitBeiFestgelegterNennweiteUeberschrittenTw(auswahlGrundZusatz, displayMaxFließg, ausgewählteNennweite!, displayFließgDesKleinstenRohrs, displayVolumenstrom);
                    throw new RohrFilterException(teilstrecke, kleinstesRohrDeklassiert, meldung) { MessageLevel = MessageLevel.Information };
                }
                
                // Unlike the fixed-size case, the reason is added to the section before the
                // exception, so it stays recorded after the throw.
                teilstrecke.AuslegungsGründe.AddGrundFürReduzierungAuf1Rohr(CheckAdjustNormVerweisInGrundMaxFließg(DimensionierungsGrundlagen.Trinkwasser.GetGrundMaxFließgÜberschritten(teilstreckenErgebnis.FließgeschwindigkeitsAuswahlZusatz!, teilstreckenErgebnis.MaxFließgeschwindigkeitGemäßRohrFilter.Value.GetGlobalDisplayStringInMs())));
                
                var displayMaxFließgeschwindigkeit = teilstreckenErgebnis.MaxFließgeschwindigkeitGemäßRohrFilter.Value.GetGlobalDisplayStringInMs();
                var displayFließgeschwindigkeit = mittlereFließgeschwindigkeitKleinstesRohr.Value.GetGlobalDisplayStringInMs();
                var displayVolumenStrom = teilstreckenErgebnis.Volumenstrom.Value.GetGlobalDisplayStringInLs();
                var nennweite = kleinstesRohrDeklassiert.Nennweite.ToString();
                var messageText = DitaTextFactory.FliessgeschwindigkeitDerVerfuegbarenNennweitenIstZuGrossTw(auswahlGrundZusatz, displayMaxFließgeschwindigkeit, nennweite, displayFließgeschwindigkeit, displayVolumenStrom);

                throw new RohrFilterException(teilstrecke, kleinstesRohrDeklassiert, messageText) { MessageLevel = MessageLevel.Information};
            }

            // Some, but not all, pipes pass. Example: candidates DN32, DN25 and DN20, a 2 m/s
            // limit and mean velocities of 1.0, 1.6 and 2.5 m/s keep DN32 and DN25. DN32 is then
            // the largest passing pipe and DN20 the last rejected one. With two survivors, the
            // limit is recomputed for DN20.
            if (verfügbareRohrePasstZuMaxFließgAllgemein.Length < verfügbareRohre.Length)
            {
                var größtesFließgeschwindigkeitsEinhaltendesRohr = verfügbareRohrePasstZuMaxFließgAllgemein.First();

                // With a single survivor the limit is taken for that pipe, otherwise for the largest
                // rejected pipe, which cannot be null here because at least one pipe failed.
                teilstreckenErgebnis.MaxFließgeschwindigkeitGemäßRohrFilter = GetAnzuwendendeMaximaleFließgeschwindigkeit(teilstrecke, fließwegMedium, verfügbareRohrePasstZuMaxFließgAllgemein.Length == 1 ? größtesFließgeschwindigkeitsEinhaltendesRohr : größtesIgnoriertesRohr, maximaleFließgeschwindigkeitAllgemein, maxFließgeschwindigkeitFürZirkulationKleinerDn20, out var grundAnzuwendend);
                if (grundAnzuwendend != null)
                    fließgeschwindigkeitenDimensionierungsGrund = grundAnzuwendend.Value;

                teilstreckenErgebnis.FließgeschwindigkeitsAuswahlZusatz = GetFließgeschwindigkeitsAuswahlZusatz(auswahlGrundZusatz, fließgeschwindigkeitenDimensionierungsGrund);
                
                // A single survivor is recorded as a reduction to one pipe; with more survivors
                // only a hint naming the largest passing nominal size is added.
                if (verfügbareRohrePasstZuMaxFließgAllgemein.Length is 1)
                    teilstrecke.AuslegungsGründe.AddGrundFürReduzierungAuf1Rohr(CheckAdjustNormVerweisInGrundMaxFließg(DimensionierungsGrundlagen.Trinkwasser.GetGrundMaxFließgReduzierungAuf1Rohr(teilstreckenErgebnis.MaxFließgeschwindigkeitGemäßRohrFilter.Value.GetGlobalDisplayStringInMs(), teilstreckenErgebnis.FließgeschwindigkeitsAuswahlZusatz!)));
                else
                {
                    // The extra text is compared with the description of
                    // WegenAngeschlossenerLwü to choose the wording for the limit that
                    // the rule derives from hydrant flows.
                    var detailsAngabe = teilstreckenErgebnis.FließgeschwindigkeitsAuswahlZusatz == FließgeschwindigkeitenDimensionierungsGrund.WegenAngeschlossenerLwü.GetDescription()
                        ? DimensionierungsGrundlagen.Trinkwasser.GetGrundMaxFließgLwü(größtesFließgeschwindigkeitsEinhaltendesRohr.Nennweite.ToString(), teilstreckenErgebnis.MaxFließgeschwindigkeitGemäßRohrFilter.Value.GetGlobalDisplayStringInMs(), teilstreckenErgebnis.FließgeschwindigkeitsAuswahlZusatz)
                        : DimensionierungsGrundlagen.Trinkwasser.GetGrundMaxFließg(größtesFließgeschwindigkeitsEinhaltendesRohr.Nennweite.ToString(), teilstreckenErgebnis.MaxFließgeschwindigkeitGemäßRohrFilter.Value.GetGlobalDisplayStringInMs(), teilstreckenErgebnis.FließgeschwindigkeitsAuswahlZusatz);
                    teilstrecke.AuslegungsGründe.AddHinweis(CheckAdjustNormVerweisInGrundMaxFließg(detailsAngabe));
                }
            }
            // Survivors keep the order of the input array.
            return verfügbareRohrePasstZuMaxFließgAllgemein;
        }

        /// <summary>
        /// Ersetzt bei Dimensionierungsgründen zur Pumpenanzahl den Normverweis auf DIN 1988-300 (Abs. 5.5) durch DIN 1988-500 (Abs. 4.5).
        /// </summary>
        public static string CheckAdjustNormVerweisInGrundMaxFließg(string dimensionierungsGrund)
        {
            // Only texts containing the word Pumpenanzahl are changed, and only the exact
            // reference text is replaced; a null text would throw at Contains. Every reason text
            // in this class passes through here before it is added.
            if (dimensionierungsGrund.Contains("Pumpenanzahl"))
                return dimensionierungsGrund.Replace("DIN 1988-300 | Abs. 5.5", "DIN 1988-500 | Abs. 4.5");
            return dimensionierungsGrund;
        }

        private string GetFließgeschwindigkeitsAuswahlZusatz(string auswahlGrundZusatz, FließgeschwindigkeitenDimensionierungsGrund dimensionierungsGrund)
        {
            // A non-empty extra text takes precedence over the reason's description.
            if (!string.IsNullOrEmpty(auswahlGrundZusatz))
            {
                return auswahlGrundZusatz;
            }

            return dimensionierungsGrund.GetDescription();
        }

        private IEnumerable<IRohr> FiltereRohreNachFließgeschwindigkeit(IFluid fluid, IRohr[] rohrArray, Teilstrecke teilstrecke, Medium? fließwegMedium, StrömungsGeschwindigkeit maximaleFließgeschwindigkeitAllgemein, StrömungsGeschwindigkeit maxFließgeschwindigkeitFürZirkulationKleinerDn20, out StrömungsGeschwindigkeit? mittlereFließgeschwindigkeitVonGrößtemRohr, out IRohr größtesIgnoriertesRohr)
        {
            // Both outputs start as null and stay null for an empty array.
            mittlereFließgeschwindigkeitVonGrößtemRohr = null;
            größtesIgnoriertesRohr = null;
            var result = new List<IRohr>();
            // Reads the flow from the same case data as FiltereZulässigeRohre. The flow and the
            // design temperature are dereferenced with Value, so both must be set before this
            // filter runs.
            var volumenstrom = (fließwegMedium == null ? teilstrecke.AuslegungsFall : teilstrecke.GetTeilstreckenDatenDesBetriebsFallsForMedium(fließwegMedium.Value)).GetTrinkwasserDaten().Volumenstrom;
            foreach (var rohr in rohrArray)
            {
                // Mean velocity is computed per pipe from the same flow, so it differs only with
                // the pipe's dimensions.
                var teilstreckenDaten = new VolumenstromAbhängigeTeilstreckenDaten(fluid, teilstrecke, rohr, volumenstrom!.Value, teilstrecke.AuslegungsTemperatur!.Value);

                // Overwritten on every pass, so after the loop it holds the velocity of the last
                // array entry, whether that entry passed or not.
                mittlereFließgeschwindigkeitVonGrößtemRohr = teilstreckenDaten.MittlereFließGeschwindigkeit;

                // Each pipe is checked against its own limit, so a pipe below nominal size 20 in a
                // circulation or cold-water path uses the circulation limit.
                StrömungsGeschwindigkeit maximaleFließgeschwindigkeit = GetAnzuwendendeMaximaleFließgeschwindigkeit(teilstrecke, fließwegMedium, rohr, maximaleFließgeschwindigkeitAllgemein, maxFließgeschwindigkeitFürZirkulationKleinerDn20, out _);
                // A velocity exactly equal to the limit passes.
                if (teilstreckenDaten.MittlereFließGeschwindigkeit <= maximaleFließgeschwindigkeit)
                {
                    result.Add(rohr);
                    continue;
                }
                // Holds the first rejected pipe in array order, which is the largest one.
                größtesIgnoriertesRohr ??= rohr;
            }
            return result;
        }

        private StrömungsGeschwindigkeit GetAnzuwendendeMaximaleFließgeschwindigkeit(Teilstrecke teilstrecke, Medium? fließwegMedium, IRohr? rohr, StrömungsGeschwindigkeit maximaleFließgeschwindigkeitAllgemein, StrömungsGeschwindigkeit maxFließgeschwindigkeitFürZirkulationKleinerDn20, out FließgeschwindigkeitenDimensionierungsGrund? fließgeschwindigkeitenDimensionierungsGrund)
        {
            fließgeschwindigkeitenDimensionierungsGrund = null;
            StrömungsGeschwindigkeit result;
            // The flow-path medium decides when it is given; otherwise the section's medium is
            // used.
            var medium = fließwegMedium ?? teilstrecke.Medium;
            if (rohr != null)
            {
                // The pattern covers both media and the nominal-size test then applies to either.
                // Example: warm-water circulation with DN15 gets the circulation limit, while DN20
                // or any other medium gets the general limit and a null reason.
                if (medium is Medium.PWH_C or Medium.KaltwasserZirkulation && rohr.Nennweite < 20)
                {
                    result = maxFließgeschwindigkeitFürZirkulationKleinerDn20;
                    fließgeschwindigkeitenDimensionierungsGrund = FließgeschwindigkeitenDimensionierungsGrund.ZirkulationKleinerDn20;
                }
                else
                {
                    result = maximaleFließgeschwindigkeitAllgemein;
                }
            }
            else
            {
                result = maximaleFließgeschwindigkeitAllgemein;
            }

            return result;
        }
    }
}
