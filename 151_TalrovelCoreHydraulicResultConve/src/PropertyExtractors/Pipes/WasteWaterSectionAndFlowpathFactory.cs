/*
 * Turns waste-water design results into API section and flowpath objects for pressure, vacuum and
 * gravity drainage. CreateFlowpath reads a flowpath's sections in flow direction and picks the
 * output type from the flowpath's runtime type. For pressure drainage it also derives target and
 * actual flow figures from the first section. GetSection overrides the base factory method and
 * works per section: insulation and diameter values are shared by all three kinds, while pressure
 * and gravity sections also get slope, fill level and minimum velocity from the injected section
 * options. Those options, set in the constructor, are the only state the class adds to its base.
 */
using Talrovel.Api.Hydraulic.Cad;
using Talrovel.Api.Hydraulic.Common;
using Talrovel.Api.Hydraulic.Identifiers;
using Talrovel.Api.Hydraulic.Measurements;
using Talrovel.Api.Hydraulic.Trade.WasteWater;
using Talrovel.Common;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Utilities;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Abwasser.Optionen;
using Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.Druckentwässerung;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Produktfolgen.Contracts;
using Talrovel.Material.TechnicalData.RohreFormstücke;

using System.Linq;

using ApiCommon = Talrovel.Api.Hydraulic.Common;

using bauteileTeilstrecken = Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;

namespace Talrovel.Core.Hydraulic.ResultConverter.PropertyExtraction.PropertyExtractors.Pipes
{
    /// <summary>
    /// Adds waste-water conversion of sections and flowpaths on top of the base factory, which
    /// receives the design result and the material, product and product-sequence sources.
    /// </summary>
    public class WasteWaterSectionAndFlowpathFactory : SectionAndFlowpathFactory
    {
        /// <summary>
        /// Section options read by the target fill degree, slope, minimum flow velocity and height
        /// difference rules in GetSection; assigned once in the constructor and not changed
        /// afterwards.
        /// </summary>
        private readonly AbwasserTeilstreckenOptionen _abwasserTeilstreckenOptions;

        public WasteWaterSectionAndFlowpathFactory(
            IAuslegungsErgebnis ergebnis,
            IMaterialRepository materialRepository,
            Core.Products.IProductData productData,
            IReadOnlyAktiveProduktfolgenRepository aktiveProduktfolgenRepository,
            AbwasserTeilstreckenOptionen abwasserTeilstreckenOptions)
            : base(ergebnis, materialRepository, productData, aktiveProduktfolgenRepository)
        {
            _abwasserTeilstreckenOptions = abwasserTeilstreckenOptions;
        }

        /// <summary>
        /// Builds one flowpath result. The list of section ids keeps the order returned by
        /// TeilstreckenInFließrichtung, and the single connection, collective connection and stack
        /// pipe lengths are all taken from that same array, whatever the drainage kind.
        /// </summary>
        public Flowpath CreateFlowpath(Core.Hydraulic.Abwasser.Model.IAbwassersystemFließweg fw)
        {
            // Materialized once because each case reads the sections several times: for the id
            // list, for the three lengths and, for pressure drainage, for its first element.
            var teilstrecken = fw.TeilstreckenInFließrichtung().ToArray();
            switch (fw)
            {
                case DruckentwässerungsFließweg druck:
                {
                    // Target and actual flow are read from the first section in flow direction
                    // only; First throws if the flowpath has no sections.
                    var teilstrecke = teilstrecken.First();
                    var volumenstromSoll = teilstrecke.AuslegungsFall.GetDruckentwässerungsSollDaten().Volumenstrom;
                    var volumenstromIst = teilstrecke.AuslegungsFall.GetDruckentwässerungsIstDaten().Volumenstrom;
                    // The ratio comes back null when either flow is missing or the target is zero;
                    // in the zero-target case the absolute deviation is still filled in.
                    var anteilIstZuSoll = TryGetAnteilIstZuSollVolumenstrom(volumenstromSoll, volumenstromIst, out var abweichung);
                    // Example: a target of 2.0 l/s and an actual flow of 2.5 l/s give a ratio of
                    // 125 %, and subtracting Verhältnis.Eins leaves the 25 % overshoot; a null
                    // ratio keeps this value null as well.
                    var anteilIstUndSollAbweichung = anteilIstZuSoll - Verhältnis.Eins;
                    // Pressure, available, start-up and target flow-pressure values are passed on
                    // per flowpath, while the flow values and the ratio come from the first
                    // section's design case read above.
                    return new PressureDrainageFlowpath(
                        new FlowpathId(druck.FließwegId),
                        druck.LaufendeNummer,
                        new LengthInMeters(druck.Länge.InMeter),
                        ConvertMedium(druck.Medium),
                        teilstrecken.Select(ts => new SectionId(ts.TeilstreckenId)).ToArray(),
                        druck.Abwassersystem.Nummer,
                        new LengthInMeters(teilstrecken.GetEinzelanschlussleitungslänge().InMeter),
                        new LengthInMeters(teilstrecken.GetSammelanschlussleitungslänge().InMeter),
                        new LengthInMeters(teilstrecken.GetFallleitungslänge().InMeter),
                        druck.DachAblauf.DachablaufMerkmale.Entwässerungsflächenbezeichnung,
                        GetValue(druck.VerfügbarerDruck?.InHPa),
                        GetValue(druck.AnlaufDruck?.InHPa),
                        GetValue(druck.AnlaufHöhenDifferenz?.InMeter),
                        druck.BerechneSollFließdruck().InHPa,
                        GetValue(volumenstromSoll?.InLtrProSek),
                        GetValue(teilstrecke.AuslegungsFall.GetDruckentwässerungsAnlaufDaten().Volumenstrom?.InLtrProSek),
                        GetValue(volumenstromIst?.InLtrProSek),
                        GetValue(anteilIstZuSoll?.InProzent),
                        GetValue(anteilIstUndSollAbweichung?.InProzent),
                        GetValue(abweichung?.InLtrProSek));
                }
                // Vacuum flowpaths carry the same ids and lengths as the other kinds plus the
                // rising-pipe height that BerechneSummeHöheAllerSteigendenLeitungen computes over
                // their sections.
                case VakuumFließweg vakuum:
                    return new VacuumDrainageFlowpath(
                        new FlowpathId(vakuum.FließwegId),
                        vakuum.LaufendeNummer,
                        new LengthInMeters(vakuum.Länge.InMeter),
                        ConvertMedium(vakuum.Medium),
                        teilstrecken.Select(ts => new SectionId(ts.TeilstreckenId)).ToArray(),
                        vakuum.Abwassersystem.Nummer,
                        new LengthInMeters(teilstrecken.GetEinzelanschlussleitungslänge().InMeter),
                        new LengthInMeters(teilstrecken.GetSammelanschlussleitungslänge().InMeter),
                        new LengthInMeters(teilstrecken.GetFallleitungslänge().InMeter),
                        new LengthInMeters(teilstrecken.BerechneSummeHöheAllerSteigendenLeitungen().InMeter));
                    
                default:
                    // Any flowpath that is neither pressure nor vacuum drainage is cast to the
                    // gravity type, so another subtype throws InvalidCastException here instead of
                    // being skipped.
                    var freispiegel = (FreispiegelFließweg)fw;
                    return new GravityDrainageFlowpath(
                        new FlowpathId(freispiegel.FließwegId),
                        freispiegel.LaufendeNummer,
                        new LengthInMeters(freispiegel.Länge.InMeter),
                        ConvertMedium(freispiegel.Medium),
                        teilstrecken.Select(ts => new SectionId(ts.TeilstreckenId)).ToArray(),
                        freispiegel.Abwassersystem.Nummer,
                        new LengthInMeters(teilstrecken.GetEinzelanschlussleitungslänge().InMeter),
                        new LengthInMeters(teilstrecken.GetSammelanschlussleitungslänge().InMeter),
                        new LengthInMeters(teilstrecken.GetFallleitungslänge().InMeter));
            }
        }

        /// <summary>
        /// Converts one section. Insulation and outer diameter are worked out first for every kind,
        /// vacuum sections return before any design-case data is read, and pressure and gravity
        /// sections share the fill-level, slope and minimum-velocity values computed in between.
        /// </summary>
        public override Section GetSection(Teilstrecke teilstrecke)
        {
            // Hard cast: a section that is not an AbwasserTeilstrecke throws here, before the
            // vacuum check is reached.
            var ts = (AbwasserTeilstrecke)teilstrecke;
            var auslegungsfall = teilstrecke.AuslegungsFall;
            var dämmung = teilstrecke.Dämmung;
            var produkt = teilstrecke.Rohr;
            var merkmale = ts.Merkmale;

            
            // Both stay 0 unless the insulation layer thickness is known, so an uninsulated
            // section reports zero thickness and zero outer diameter rather than the bare pipe
            // diameter.
            double dämmstärke = 0;
            double aussendurchmesser = 0;
            
            if (dämmung is { DämmschichtDicke: not null })
            {
                dämmstärke = dämmung.DämmschichtDicke.Value.InMilliMeter;   
                if (produkt?.Aussendurchmesser.Radius is { } aussendurchmesserRadius)
                {
                    // Outer diameter over the insulation is twice the sum of pipe radius and
                    // thickness, e.g. a 55 mm radius with 20 mm insulation gives (55 + 20) * 2 =
                    // 150 mm; it stays 0 when there is no pipe product or no radius.
                    aussendurchmesser = (aussendurchmesserRadius.InMilliMeter + dämmstärke) * 2;
                }
            }

            // Vacuum sections use none of the fill-level, slope or flow-velocity rules below, so
            // they return here with geometry, product and angle data plus the rising-pipe height.
            if (teilstrecke is VakuumTeilstrecke)
            {
                var handles = ConvertHandles(teilstrecke.GetHandles());
                var nennweite = GetValue(produkt?.Nennweite);

                // For the 15, 30 and 70 degree angle counts the fixed value wins and the drawn
                // count is used only when none is fixed; all three section kinds follow this rule.
                // The pipe content is 0 when no pipe product is assigned.
                return new VacuumDrainageSection(
                    new SectionId(teilstrecke.Merkmale.TeilstreckenId),
                    handles,
                    teilstrecke.Merkmale.TeilstreckenNummer,
                    teilstrecke.Merkmale.TeilstreckenTyp?.GetBeschriftungsId() ?? string.Empty,
                    ConvertMedium(teilstrecke.Medium),
                    teilstrecke.AuslegungsGründe.ToString(),
                    teilstrecke.Merkmale.AnzahlWinkel45Grad,
                    teilstrecke.Merkmale.AnzahlWinkel90Grad,
                    nennweite,
                    teilstrecke.Rohr == null ? 0 : teilstrecke.Inhalt.InLtr,
                    dämmung?.ToString() ?? string.Empty,
                    string.Empty,
                    GetValue(produkt?.MittlereWärmeleitfähigkeitDämmung?.InWattProMeterKelvin),
                    GetValue(produkt?.MittlereWärmeleitfähigkeitRohr.InWattProMeterKelvin),
                    teilstrecke.Länge.InMeter,
                    teilstrecke.RohrLänge?.InMeter ?? 0,
                    aussendurchmesser,
                    teilstrecke.Merkmale?.BauabschnittId ?? string.Empty,
                    dämmstärke,
                    produkt?.DaMals ?? string.Empty,
                    GetValue(produkt?.Aussendurchmesser.InMilliMeter),
                    produkt?.Produktname ?? string.Empty,
                    GetValue(produkt?.Innendurchmesser.InMilliMeter),
                    merkmale.FestgelegteAnzahlWinkel15Grad ?? merkmale.GezeichneteAnzahlWinkel15Grad,
                    merkmale.FestgelegteAnzahlWinkel30Grad ?? merkmale.GezeichneteAnzahlWinkel30Grad,
                    merkmale.FestgelegteAnzahlWinkel70Grad ?? merkmale.GezeichneteAnzahlWinkel70Grad,
                    GetValue(produkt?.Wandstärke.InMilliMeter),
                    teilstrecke.BerechneSummeHöheAllerSteigendenLeitungen().InMeter);
            }
            
            // Read only after the vacuum return, so vacuum sections never request waste-water
            // design data.
            var abwasserDaten = auslegungsfall.GetAbwasserDaten();
            // A missing effective fill degree is replaced by zero before the target fill degree is
            // derived from it.
            var fülhöhe = abwasserDaten.TryGetEffektiverFüllungsGrad(teilstrecke.Rohr) ?? Verhältnis.Zero;
            
            var soll = ts.SollFüllungsGrad(fülhöhe, _abwasserTeilstreckenOptions);
            var erlaubtesGefälle = new TeilstreckenGefälleOptionErmittlungsRegel(_abwasserTeilstreckenOptions);
            // The slope is only looked up for sections that can have one; otherwise it stays null
            // and the gravity output gets no slope value.
            var aktuellesGefälle = TeilstreckenGefälleOptionErmittlungsRegel.CanHaveGefälle(teilstrecke) 
                ? erlaubtesGefälle.TryGetGefälle(ts)
                : null;
            var mindestfließgeschwindigkeit = new MindestFließgeschwindigkeitsOptionErmittlungsRegel(_abwasserTeilstreckenOptions);
            // Likewise the minimum flow velocity is null for sections the rule does not accept;
            // both pressure and gravity sections pass it on.
            var materialMindestFließgeschwindigkeit = mindestfließgeschwindigkeit.CanHaveMindestFließgeschwindigkeit(ts)
                ? mindestfließgeschwindigkeit.GetMindestFließgeschwindigkeit(ts)
                : (StrömungsGeschwindigkeit?)null;

            if (teilstrecke is DruckentwässerungsTeilstrecke druck)
            {
                var istDaten = teilstrecke.AuslegungsFall.GetDruckentwässerungsIstDaten();
                var anlaufDaten = teilstrecke.AuslegungsFall.GetDruckentwässerungsAnlaufDaten();

                var mindestVolumenstrom = default(Volumenstrom?);
                var anlaufVolumenstrom = default(Volumenstrom?);
                string? zusatzinformation = null;

                // Minimum flow, start-up flow and the extra information are only filled for stack
                // pipes or offsets; every other pressure section reports them as null.
                if (teilstrecke.Merkmale.TeilstreckenTyp.IstFallleitungOderVerzug())
                {
                    mindestVolumenstrom = AnlaufDruckCalculator.BerechneMindestVolumenstrom(teilstrecke);
                    anlaufVolumenstrom = anlaufDaten.Volumenstrom;

                    var anlaufApplikationstyp = AnlaufDruckCalculator.BestimmeEinleitungsTypVonFallleitung(teilstrecke);

                    // The introduction type description is only added when the stack is not fed
                    // directly or more than one section flows into it, so a direct feed from a
                    // single section leaves the extra information null.
                    if (anlaufApplikationstyp != FallleitungsEinleitungsTyp.Direkt || teilstrecke.AuslegungsFall.EingehendeTeilstrecken.Count() > 1)
                    {
                        zusatzinformation = anlaufApplikationstyp.GetDescription();
                    }
                }
                
                var handles = ConvertHandles(teilstrecke.GetHandles());
                var nennweite = GetValue(produkt?.Nennweite);

                // Mean velocity, R value, friction loss, zeta value and the loss totals come from
                // the design case's actual-state data, and the target flow from its target data,
                // read again here per section.
                return new PressureDrainageSection(
                    new SectionId(teilstrecke.Merkmale.TeilstreckenId),
                    handles,
                    teilstrecke.Merkmale.TeilstreckenNummer,
                    teilstrecke.Merkmale.TeilstreckenTyp?.GetBeschriftungsId() ?? string.Empty,
                    ConvertMedium(teilstrecke.Medium),
                    teilstrecke.AuslegungsGründe.ToString(),
                    teilstrecke.Merkmale.AnzahlWinkel45Grad,
                    teilstrecke.Merkmale.AnzahlWinkel90Grad,
                    nennweite,
                    teilstrecke.Rohr == null ? 0 : teilstrecke.Inhalt.InLtr,
                    dämmung?.ToString() ?? string.Empty,
                    string.Empty,
                    GetValue(produkt?.MittlereWärmeleitfähigkeitDämmung?.InWattProMeterKelvin),
                    GetValue(produkt?.MittlereWärmeleitfähigkeitRohr.InWattProMeterKelvin),
                    teilstrecke.Länge.InMeter,
                    teilstrecke.RohrLänge?.InMeter ?? 0,
                    aussendurchmesser,
                    teilstrecke.Merkmale?.BauabschnittId ?? string.Empty,
                    dämmstärke,
                    produkt?.DaMals ?? string.Empty,
                    GetValue(produkt?.Aussendurchmesser.InMilliMeter),
                    produkt?.Produktname ?? string.Empty,
                    GetValue(produkt?.Innendurchmesser.InMilliMeter),
                    merkmale.FestgelegteAnzahlWinkel15Grad ?? merkmale.GezeichneteAnzahlWinkel15Grad,
                    merkmale.FestgelegteAnzahlWinkel30Grad ?? merkmale.GezeichneteAnzahlWinkel30Grad,
                    merkmale.FestgelegteAnzahlWinkel70Grad ?? merkmale.GezeichneteAnzahlWinkel70Grad,
                    GetValue(produkt?.Wandstärke.InMilliMeter),
                    GetValue(materialMindestFließgeschwindigkeit?.InMeterProSec),
                    istDaten.MittlereFließGeschwindigkeit.InMeterProSec,
                    GetValue(istDaten.Volumenstrom?.InLtrProSek),
                    istDaten.Rwert.InHPaProM,
                    istDaten.DruckVerlustAusRohrreibung.InHPa,
                    istDaten.GetZetaWert().Value,
                    istDaten.DruckVerlustAusRohrreibungUndEinzelwiderständenMitZetaWert.InHPa,
                    istDaten.DruckVerlustAusEinzelwiderständenMitZetaWert.InHPa,
                    GetValue(druck.InnenDruck?.InHPa),
                    GetValue(teilstrecke.AuslegungsFall.GetDruckentwässerungsSollDaten().Volumenstrom?.InLtrProSek),
                    GetValue(anlaufVolumenstrom?.InLtrProSek),
                    GetValue(mindestVolumenstrom?.InLtrProSek),
                    zusatzinformation);
            }
            else
            {
                // Every section that is neither vacuum nor pressure drainage ends up here as
                // gravity drainage, with slope, height difference, fixture counts and the flow
                // rates of the waste-water design data.
                var handles = ConvertHandles(teilstrecke.GetHandles());
                var nennweite = GetValue(produkt?.Nennweite);

                // The ventilation flag is passed as the fixed text "Belüftet" or "Unbelüftet", and
                // the target fill degree from SollFüllungsGrad is passed near the end next to the
                // permitted maximum flow.
                return new GravityDrainageSection(
                    new SectionId(teilstrecke.Merkmale.TeilstreckenId),
                    handles,
                    teilstrecke.Merkmale.TeilstreckenNummer,
                    teilstrecke.Merkmale.TeilstreckenTyp?.GetBeschriftungsId() ?? string.Empty,
                    ConvertMedium(teilstrecke.Medium),
                    teilstrecke.AuslegungsGründe.ToString(),
                    teilstrecke.Merkmale.AnzahlWinkel45Grad,
                    teilstrecke.Merkmale.AnzahlWinkel90Grad,
                    nennweite,
                    teilstrecke.Rohr == null ? 0 : teilstrecke.Inhalt.InLtr,
                    dämmung?.ToString() ?? string.Empty,
                    string.Empty,
                    GetValue(produkt?.MittlereWärmeleitfähigkeitDämmung?.InWattProMeterKelvin),
                    GetValue(produkt?.MittlereWärmeleitfähigkeitRohr.InWattProMeterKelvin),
                    teilstrecke.Länge.InMeter,
                    teilstrecke.RohrLänge?.InMeter ?? 0,
                    aussendurchmesser,
                    teilstrecke.Merkmale?.BauabschnittId ?? string.Empty,
                    dämmstärke,
                    produkt?.DaMals ?? string.Empty,
                    GetValue(produkt?.Aussendurchmesser.InMilliMeter),
                    produkt?.Produktname ?? string.Empty,
                    GetValue(produkt?.Innendurchmesser.InMilliMeter),
                    merkmale.FestgelegteAnzahlWinkel15Grad ?? merkmale.GezeichneteAnzahlWinkel15Grad,
                    merkmale.FestgelegteAnzahlWinkel30Grad ?? merkmale.GezeichneteAnzahlWinkel30Grad,
                    merkmale.FestgelegteAnzahlWinkel70Grad ?? merkmale.GezeichneteAnzahlWinkel70Grad,
                    GetValue(produkt?.Wandstärke.InMilliMeter),
                    GetValue(aktuellesGefälle?.InCmProMeter),
                    GetValue(abwasserDaten.GetHöhenunterschied(_abwasserTeilstreckenOptions)?.InCm),
                    abwasserDaten.AnzahlKüchenspülen,
                    abwasserDaten.AnzahlWCs,
                    abwasserDaten.IstBelüftet ? "Belüftet" : "Unbelüftet",
                    abwasserDaten.DauerAbflussQc.InLtrProSek,
                    abwasserDaten.GesamtAbwasserAbflussQtot.InLtrProSek,
                    GetValue(abwasserDaten.EffektiveStrömungsGeschwindigkeit?.InMeterProSec),
                    GetValue(abwasserDaten.EffektiveFüllHöhe?.InMeter),
                    GetValue(abwasserDaten.TryGetEffektiverFüllungsGrad(produkt)?.InCmProMeter),
                    abwasserDaten.MaximalerAnschlussWert.InLtrProSek,
                    GetValue(materialMindestFließgeschwindigkeit?.InMeterProSec),
                    abwasserDaten.PumpenFörderstromQp.InLtrProSek,
                    abwasserDaten.RegenwasserabflussQr.InLtrProSek,
                    abwasserDaten.MindestabflussvermögenNotentwässerungQnot.InLtrProSek,
                    abwasserDaten.SchmutzwasserAbflussQww.InLtrProSek,
                    abwasserDaten.FettAbflussQs.InLtrProSek,
                    abwasserDaten.SummeAnschlusswerte.InLtrProSek,
                    GetValue(soll?.Value),
                    GetValue(abwasserDaten.ZulässigerAbwasserabflussQmax?.InLtrProSek));
            }
        }
        
        /// <summary>
        /// Calculates the relation between 2 values. The comparing value based on the soll value, so a positive value means an increase compared to the soll value, a negative value means a decrease.
        /// </summary>
        /// <param name="sollVolumenstrom">The value which is considered as the base.</param>
        /// <param name="istVolumenstrom">The value which should be compared to the soll value.</param>
        /// <param name="abweichung">The difference in absolute numbers.</param>
        /// <returns>The percentage value of the relation, or null if no resoanable compared could be created.</returns>
        private Verhältnis? TryGetAnteilIstZuSollVolumenstrom(
            Volumenstrom? sollVolumenstrom,
            Volumenstrom? istVolumenstrom,
            out Volumenstrom? abweichung)
        {
            // Cleared first so that the early return for missing input leaves the out value null.
            abweichung = default;

            if (sollVolumenstrom is null || istVolumenstrom is null)
            {
                return default;
            }

            // Set before the finiteness check, so with a zero target the caller still receives the
            // absolute deviation while the ratio is null.
            abweichung = istVolumenstrom.Value - sollVolumenstrom.Value;

            // Deviation over target in percent plus 100 equals actual over target in percent: a
            // target of 4 l/s and an actual flow of 3 l/s give -1 / 4 * 100 + 100 = 75.
            var wert = abweichung / sollVolumenstrom * 100 + 100;
            // A zero target gives no finite ratio, so the ratio stays null.
            if (double.IsNaN(wert.Value) || double.IsInfinity(wert.Value))
            {
                return default;
            }

            // The finite percentage is wrapped as a Verhältnis, which CreateFlowpath reads back
            // through InProzent.
            return Verhältnis.FromProzent((double)wert);
        }
    }
}
