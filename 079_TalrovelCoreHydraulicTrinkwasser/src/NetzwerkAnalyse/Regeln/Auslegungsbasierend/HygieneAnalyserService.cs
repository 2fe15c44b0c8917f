/*
 * Sorts the pipe volume of a designed drinking-water network into hygiene categories, each a
 * coloured Part whose Inhalt is summed over matching segments or components. Each analysis builds
 * fresh Part objects, filters the design result's segments by medium, classifies every segment or
 * pipe component, adds its water volume to the chosen Part and records the choice in a mapping
 * that colours the network. The public *Parts wrappers call the same analysis and drop the
 * mapping. The flow analysis also finds downstream consumers, computes Reynolds numbers and,
 * inside rings, spreads one consumer's flow around the ring with a Hardy Cross calculation before
 * testing turbulence. Apart from the shared ring pressure-loss rule, no state outlives a call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Model.Extensions;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Ventile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Strömungsteiler;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.Ringleitungen;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Erkennung.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Properties;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Validation.ErgebnisValidierung.Trinkwasser;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.Produktdaten.Services.Contracts;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.NetzwerkAnalyse.Regeln.Auslegungsbasierend;

public static class HygieneAnalyserService
{
    /// <summary>
    /// One instance is shared by every Hardy Cross run in BerechneVolumenstromVerteilung; it is
    /// passed in as the rule for ring pressure losses.
    /// </summary>
    private static readonly IRingleitungsDruckverlustBerechnungsRegel RingleitungsDruckverlustBerechnungsRegel =
        new AllgemeineDruckverlustBerechnungsRegel();

    /// <summary>
    /// Each set holds its circulation return, so filtering for PWC also keeps the cold and filtering
    /// for PWH the hot circulation return.
    /// </summary>
    private static readonly Medium[] AllMediums = [Medium.PWC, Medium.PWH, Medium.KaltwasserZirkulation, Medium.PWH_C];
    private static readonly Medium[] PwcMediums = [Medium.PWC, Medium.KaltwasserZirkulation];
    private static readonly Medium[] PwhMediums = [Medium.PWH, Medium.PWH_C];

    /// <summary>
    /// Maps the requested medium to the set of segment media it accepts: PWC gives PWC and its
    /// return, PWH gives PWH and its return, and null gives all four. Any other value gives an empty set, so
    /// nothing matches and every analysis returns empty categories.
    /// </summary>
    private static Medium[] GetMediums(Medium? medium)
    {
        switch (medium)
        {
            case Medium.PWC: return PwcMediums;
            case Medium.PWH: return PwhMediums;
            default: return medium == null ? AllMediums : Array.Empty<Medium>();
        }
    }

    /// <summary>
    /// Sums Inhalt over all medium-matching segments that have a pipe and a positive length; a null
    /// design result gives zero rather than throwing.
    /// </summary>
    public static Volumen GetVolumen(IAuslegungsErgebnis auslegungsErgebnis, Medium? medium)
    {
        return auslegungsErgebnis == null
            ? Volumen.Zero
            : GetTeilstrecken(auslegungsErgebnis, medium).Where(ts => ts.Rohr != null).Select(ts => ts.Inhalt).Sum();
    }

    /// <summary>
    /// Classifies pipe volume by temperature maintenance, one entry per component rather than per
    /// segment. Storage components always count as storage; each pipe piece goes to the first
    /// category that fits, in this order: circulating, no maintenance needed, temperature-guided
    /// flushing, no maintenance possible. Dictionary.Add throws if the same component turns up
    /// under two segments, so each component must belong to only one of the filtered segments.
    /// Components that neither hold content nor are pipe pieces are left out of both the sums and
    /// the mapping.
    /// </summary>
    internal static void GetTemperaturhaltung(IAuslegungsErgebnis auslegungsErgebnis,
        Func<TrinkwasserOptionen> getOptions, Medium? medium,
        out Dictionary<Einbauteil, Part> einbauteilToPartMapping, out List<Part> parts)
    {
        if (auslegungsErgebnis == null)
        {
            einbauteilToPartMapping = new Dictionary<Einbauteil, Part>();
            parts = new List<Part>();
            return;
        }

        // The options delegate is called only once per analysis and only when a design result
        // exists.
        var options = getOptions();
        var teilstrecken = GetTeilstrecken(auslegungsErgebnis, medium);
        var temperaturhaltungkeine = new Part(Resources.TW_Hygiene_Temperaturhaltung_keine_Temperaturhaltung_notwendig,
            Color.FromRgb(0x5B, 0x9B, 0xD5));
        var temperaturhaltungzirkulierend =
            new Part(Resources.TW_Hygiene_Temperaturhaltung_zirkulierend, Color.FromRgb(0x54, 0x82, 0x35));
        var temperaturhaltungSpeicher =
            new Part(Resources.TW_Hygiene_Temperaturhaltung_Speicher, Color.FromRgb(0xA9, 0xD1, 0x8E));
        var temperaturhaltungspülTechnik = new Part(
            Resources.TW_Hygiene_Temperaturhaltung_Spültechnik_mit_Temperaturhaltung, Color.FromRgb(0xFF, 0xC0, 0x00));
        var temperaturhaltungkeineTemperaturhaltungMöglich = new Part(
            Resources.TW_Hygiene_Temperaturhaltung_keine_Temperaturhaltung_möglich, Color.FromRgb(0xFF, 0x00, 0x00));
        // The list order is the category order; the mapping refers to these same instances, so
        // their summed Inhalt and the mapping always agree.
        parts = [
            temperaturhaltungkeine, temperaturhaltungzirkulierend, temperaturhaltungSpeicher,
            temperaturhaltungspülTechnik, temperaturhaltungkeineTemperaturhaltungMöglich
        ];
        einbauteilToPartMapping = new Dictionary<Einbauteil, Part>();
        foreach (var teilstrecke in teilstrecken)
        foreach (var einbauteil in teilstrecke.Einbauteile)
        {
            if (einbauteil is IEinbauteilMitInhalt einbauteilMitInhalt)
            {
                temperaturhaltungSpeicher.Inhalt += einbauteilMitInhalt.Inhalt;
                einbauteilToPartMapping.Add(einbauteil, temperaturhaltungSpeicher);
            }
            else if (einbauteil is PipeSegment pipeSegment)
            {
                // The inliner's outer cross-section in m² times 1000 gives litres per metre of
                // bore taken up by the inliner, in the same unit as InhaltInLiterProMeter.
                // Example: a 2 m piece of 0.5 l/m pipe with an inliner of 0.0001 m² outer
                // cross-section holds 2 × (0.5 − 0.1) = 0.8 l. Without an inliner the term is 0
                // and the full pipe content counts.
                var länge = pipeSegment.Länge.InMeter;
                var rohrInhalt = teilstrecke.Rohr.InhaltInLiterProMeter;
              var volumenInnenInDm3Inlinerrohr = teilstrecke.InlinerRohr?.Aussendurchmesser.Querschnitt.InM2 * 1000 ?? 0;
                var innenVolumen = Volumen.FromLtr(länge * (rohrInhalt - volumenInnenInDm3Inlinerrohr));
                // Circulation is checked first, so a circulating segment counts as circulating
                // even when its ambient temperature would make maintenance unnecessary.
                if (teilstrecke.IstZirkulierend)
                {
                    temperaturhaltungzirkulierend.Inhalt += innenVolumen;
                    einbauteilToPartMapping.Add(pipeSegment, temperaturhaltungzirkulierend);
                }
                else if (KeineTemperaturHaltungNotwendig(teilstrecke, options.TeilstreckenTypSpezifischeOptionen))
                {
                    temperaturhaltungkeine.Inhalt += innenVolumen;
                    einbauteilToPartMapping.Add(pipeSegment, temperaturhaltungkeine);
                }
                else if (teilstrecke.AuslegungsFall.GetTrinkwasserDaten().IstTemperaturGeführt == true)
                {
                    temperaturhaltungspülTechnik.Inhalt += innenVolumen;
                    einbauteilToPartMapping.Add(pipeSegment, temperaturhaltungspülTechnik);
                }
                else
                {
                    temperaturhaltungkeineTemperaturhaltungMöglich.Inhalt += innenVolumen;
                    einbauteilToPartMapping.Add(pipeSegment,
                        temperaturhaltungkeineTemperaturhaltungMöglich);
                }
            }
        }
    }

    /// <summary>
    /// Cold water (PWC or its return) needs no maintenance when the ambient temperature is at most
    /// 25 °C, and hot water (PWH or its return) when it is at least 55 °C. Example: a PWC segment in
    /// a 20 °C room returns true, while a PWH segment in the same room returns false.
    /// </summary>
    private static bool KeineTemperaturHaltungNotwendig(Teilstrecke teilstrecke,
        TeilstreckenTypSpezifischeOptionen teilstreckenTypSpezifischeOptionen)
    {
        var maxTempPWC = Temperatur.FromGradC(25);
        var minTempPWH = Temperatur.FromGradC(55);
        // A fixed ambient temperature on the segment wins over the default from the type-specific
        // options.
        var umgebungsTemperatur = GetUmgebungsTemperatur(teilstrecke, teilstreckenTypSpezifischeOptionen);

        if (PwcMediums.Contains(teilstrecke.Medium))
        {
            return umgebungsTemperatur <= maxTempPWC;
        }

        if (PwhMediums.Contains(teilstrecke.Medium))
        {
            return umgebungsTemperatur >= minTempPWH;
        }

        throw new ArgumentException($"Internal Error. Not expected medium '{teilstrecke.Medium}'.");
    }

    /// <summary>
    /// Runs the full temperature analysis and returns only the categories with their summed
    /// volumes.
    /// </summary>
    public static List<Part> GetTemperaturhaltungParts(IAuslegungsErgebnis auslegungsErgebnis,
        Func<TrinkwasserOptionen> getOptions, Medium? medium)
    {
        GetTemperaturhaltung(auslegungsErgebnis, getOptions, medium, out _, out var result);

        return result;
    }

    /// <summary>
    /// Classifies whole segments by whether their flow is turbulent, trying the categories in order
    /// of preference and taking the first that applies. Segments outside rings are analysed first,
    /// then the segments of each medium-matching ring that has a flow splitter. Segments of a ring
    /// without a splitter get no mapping entry at all. When the cancellation delegate returns true,
    /// parts is replaced by an empty list while the mapping keeps whatever was added up to then.
    /// </summary>
    public static void GetDurchströmung(INormVolumenstromRepository normVolumenstromRepository,
        ITrinkwasserAuslegungsErgebnis auslegungsErgebnis, Medium? medium, Func<TrinkwasserOptionen> getOptions,
        out Dictionary<Teilstrecke, Part> teilstreckeToPartMapping, out List<Part> parts,
        Func<bool> cancelationPending)
    {
        if (auslegungsErgebnis == null)
        {
            teilstreckeToPartMapping = new Dictionary<Teilstrecke, Part>();
            parts = new List<Part>();
            return;
        }

        var zirkulierendTurbulent = new Part(Resources.TW_Hygiene_Durchströmung_zirkulierend_turbulent,
            Color.FromRgb(0x54, 0x82, 0x35));
        var turbulentMinEinzelentnahme = new Part(
            Resources.TW_Hygiene_Durchströmung_turbulent_min_Einzelentnahme, Color.FromRgb(0x70, 0xAD, 0x47));
        var turbulentMaxEinzelentnahme = new Part(
            Resources.TW_Hygiene_Durchströmung_max_Einzelentnahme, Color.FromRgb(0xC5, 0xE0, 0xB4));
        var turbulentWasserwechseleinrichtung = new Part(
            Resources.TW_Hygiene_Durchströmung_turbulent_Wasserwechseleinrichtung, Color.FromRgb(0xFF, 0xC0, 0x00));
        var turbulentBeiVs = new Part(Resources.TW_Hygiene_Durchströmung_turbulent_bei_VS,
            Color.FromRgb(0xFF, 0x82, 0x00));
        var laminar = new Part(Resources.TW_Hygiene_Durchströmung_laminar, Color.FromRgb(0xFF, 0x00, 0x00));
        parts = [
            zirkulierendTurbulent, turbulentMinEinzelentnahme, turbulentMaxEinzelentnahme,
            turbulentWasserwechseleinrichtung, turbulentBeiVs, laminar
        ];
        // Read once so that every consumer flow lookup below uses the same setting for standard
        // flow rates.
        var normVolumenströmeVerwenden = getOptions().TrinkwasserDimensionierungsOptionen.NormVolumenströmeVerwenden;
        var teilstreckenVerbraucherErmittlungsRegel = new TeilstreckenVerbraucherErmittlungsRegel();
        teilstreckeToPartMapping = new Dictionary<Teilstrecke, Part>();
        // Materialised because the Except below and the analysis loop must enumerate the same
        // filtered set.
        var teilstrecken = GetTeilstrecken(auslegungsErgebnis, medium).ToArray();
        // Collects the segments of every ring, whatever its medium, so that the first loop never
        // analyses a ring segment without its ring.
        var teilstreckenImRing = auslegungsErgebnis.Ringleitungen.SelectMany(r => r.Teilstrecken).ToArray();
        // Out parameters cannot be used inside local functions, so Analyze writes through this
        // local copy, which refers to the same dictionary.
        var mapping = teilstreckeToPartMapping;

        // Tests turbulence for the smallest (takeSmallest) or largest downstream consumer that is
        // not a flushing component. With no such consumer the answer is false.
        bool GetVrIsTurbulent(TrinkwasserTeilstrecke teilstrecke, Ringleitung ringleitung, bool takeSmallest)
        {
            var verbraucher = TryGetNachgeschaltetenVerbraucher(normVolumenstromRepository,
                teilstrecke, takeSmallest, teilstreckenVerbraucherErmittlungsRegel, ringleitung, normVolumenströmeVerwenden, out var abgehendeRingTeilstrecke);

            if (verbraucher == null)
            {
                return false;
            }

            var vr = verbraucher.GetVrAuslegung(normVolumenstromRepository, normVolumenströmeVerwenden);

            // Outside a ring the consumer's design flow goes through this segment unchanged, so
            // the segment's own Reynolds number decides.
            if (ringleitung == null)
            {
                return GetIstTeilstreckeTurbulent(vr, teilstrecke);
            }

            // A consumer fed from the ring's output segment rather than from a ring branch: the
            // ring counts as turbulent when that consumer's flow reaches the splitter's minimum
            // downstream flow for turbulence. If the splitter or its minimum is missing, the
            // result is false.
            if (abgehendeRingTeilstrecke == null)
            {
                var ringStrömungsTeiler =
                    ringleitung.DurchgangsTeilstrecke.Bauteile.OfType<Strömungsteiler>().SingleOrDefault();
                var minimalerVolumenstrom =
                    ringStrömungsTeiler?.MinimalerNachgeschalteterVolumenstromFürTurbulentDurchströmtenRing;

                return minimalerVolumenstrom.HasValue && vr >= minimalerVolumenstrom.Value;
            }

            // A consumer on a ring branch: only the part of its flow that the ring calculation
            // sends through this segment is tested.
            return VerbraucherVolumenstromFührtZuTurbulenz(ringleitung, teilstrecke, vr,
                abgehendeRingTeilstrecke);
        }

        // Like GetVrIsTurbulent, but uses the largest downstream consumer marked as relevant for
        // flushing, which stands for a water-exchange device.
        bool GetWasserwechselIsTurbulent(TrinkwasserTeilstrecke teilstrecke, Ringleitung ringleitung)
        {
            if (ringleitung == null)
            {
                var spülrelevanterVerbraucher = MindestVolumenstromFürTurbulenteRingStrömungValidierungsRegel
                    .TryGetGrößtenNachgeschaltetenSpülrelevanterVerbraucher(normVolumenstromRepository, teilstrecke,
                        teilstreckenVerbraucherErmittlungsRegel, normVolumenströmeVerwenden);

                if (spülrelevanterVerbraucher == null)
                {
                    return false;
                }

                return GetIstTeilstreckeTurbulent(
                    spülrelevanterVerbraucher.GetVrAuslegung(normVolumenstromRepository, normVolumenströmeVerwenden),
                    teilstrecke);
            }

            // Inside a ring the consumer is looked up at the ring's output segment, so every
            // segment of one ring gets the same answer here.
            var ringStrömungsTeiler =
                ringleitung.DurchgangsTeilstrecke.Bauteile.OfType<Strömungsteiler>().SingleOrDefault();
            var verbraucher = MindestVolumenstromFürTurbulenteRingStrömungValidierungsRegel
                .TryGetGrößtenNachgeschaltetenSpülrelevanterVerbraucher(normVolumenstromRepository,
                    ringleitung.AusgangsTeilstrecke, teilstreckenVerbraucherErmittlungsRegel, normVolumenströmeVerwenden);

            if (verbraucher == null)
            {
                return false;
            }

            var vr = verbraucher.GetVrAuslegung(normVolumenstromRepository, normVolumenströmeVerwenden);
            var minimalerVolumenstrom =
                ringStrömungsTeiler?.MinimalerNachgeschalteterVolumenstromFürTurbulentDurchströmtenRing;

            return minimalerVolumenstrom.HasValue && vr >= minimalerVolumenstrom.Value;
        }

        // Tries the categories from best to worst and returns after the first hit, so each segment
        // is added to exactly one Part. Reaching the end means none of the turbulence tests
        // passed, and the segment counts as laminar.
        void Analyze(TrinkwasserTeilstrecke teilstrecke, Ringleitung ringleitung)
        {
            if (teilstrecke.IstZirkulierend)
            {
                // The operating case depends on the medium: PWC uses the cold-water circulation,
                // PWH and its return the hot-water circulation. A circulating segment that is not
                // turbulent falls through to the consumer-based tests.
                var betriebsfall = teilstrecke.Medium == Medium.PWC
                    ? BetriebsFall.PwcZirkulation
                    : BetriebsFall.PwhZirkulation;
                var vrZirkulierend = teilstrecke.GetTeilstreckenDatenDesBetriebsFalls(betriebsfall)
                    .GetTrinkwasserDaten().Volumenstrom;

                if (vrZirkulierend.HasValue && GetIstTeilstreckeTurbulent(vrZirkulierend.Value, teilstrecke))
                {
                    zirkulierendTurbulent.Inhalt += teilstrecke.Inhalt;
                    mapping.Add(teilstrecke, zirkulierendTurbulent);

                    return;
                }
            }

            // The smallest consumer is tried first: if even that flow is turbulent, every single
            // draw-off is.
            if (GetVrIsTurbulent(teilstrecke, ringleitung, true))
            {
                turbulentMinEinzelentnahme.Inhalt += teilstrecke.Inhalt;
                mapping.Add(teilstrecke, turbulentMinEinzelentnahme);

                return;
            }

            if (GetVrIsTurbulent(teilstrecke, ringleitung, false))
            {
                turbulentMaxEinzelentnahme.Inhalt += teilstrecke.Inhalt;
                mapping.Add(teilstrecke, turbulentMaxEinzelentnahme);

                return;
            }

            if (GetWasserwechselIsTurbulent(teilstrecke, ringleitung))
            {
                turbulentWasserwechseleinrichtung.Inhalt += teilstrecke.Inhalt;
                mapping.Add(teilstrecke, turbulentWasserwechseleinrichtung);

                return;
            }

            // Only for segments designed in the Roh case, the design flow rate itself is tested as
            // a last chance before laminar.
            if (teilstrecke.AuslegungsFall.BetriebsFall == BetriebsFall.Entnahme)
            {
                var vrMax = teilstrecke.AuslegungsFall.GetTrinkwasserDaten().Volumenstrom;

                if (vrMax.HasValue && GetIstTeilstreckeTurbulent(vrMax.Value, teilstrecke))
                {
                    turbulentBeiVs.Inhalt += teilstrecke.Inhalt;
                    mapping.Add(teilstrecke, turbulentBeiVs);

                    return;
                }
            }

            laminar.Inhalt += teilstrecke.Inhalt;
            mapping.Add(teilstrecke, laminar);
        }

        // Except also drops duplicates, so each non-ring segment is analysed at most once.
        foreach (var teilstrecke in teilstrecken.Except(teilstreckenImRing))
        {
            Analyze(teilstrecke, null);

            // Cancellation is checked after each segment, so a pending request stops the work
            // within one segment's analysis.
            if (cancelationPending?.Invoke() == true)
            {
                parts = new List<Part>();

                return;
            }
        }

        // A ring's medium is taken from its first segment; an empty segment list would make First
        // throw.
        foreach (var ringleitung in auslegungsErgebnis.Ringleitungen.Where(r => IsMatching(r.Teilstrecken.First(), medium)))
        {
            var ringStrömungsteiler =
                ringleitung.DurchgangsTeilstrecke.Bauteile.OfType<Strömungsteiler>().SingleOrDefault();

            // Without a flow splitter on the through segment none of the ring's segments is
            // classified.
            if (ringStrömungsteiler == null)
            {
                continue;
            }

            foreach (var teilstrecke in ringleitung.Teilstrecken)
            {
                Analyze(teilstrecke, ringleitung);

                if (cancelationPending?.Invoke() == true)
                {
                    parts = new List<Part>();

                    return;
                }
            }
        }
    }

    /// <summary>
    /// Spreads the consumer's flow through the ring and tests only this segment's share. Math.Abs
    /// drops the flow direction from the ring result, so segments carrying the flow either way
    /// round the ring are judged by magnitude.
    /// </summary>
    private static bool VerbraucherVolumenstromFührtZuTurbulenz(Ringleitung ringleitung,
        TrinkwasserTeilstrecke teilstrecke, Volumenstrom vrVerbraucher, Teilstrecke abgehendeRingTeilstrecke)
    {
        return GetIstTeilstreckeTurbulent(
            Volumenstrom.FromLtrProH(
                Math.Abs(BerechneVolumenstromVerteilung(ringleitung, abgehendeRingTeilstrecke, vrVerbraucher)[teilstrecke]
                    .InLtrProH)), teilstrecke);
    }

    /// <summary>
    /// Sets up the ring's boundary flows so that the consumer's flow enters at the input segment
    /// and leaves only through the chosen branch, with every other branch at zero. The Hardy Cross
    /// service then splits this flow over the ring's segments.
    /// </summary>
    private static IDictionary<Teilstrecke, Volumenstrom> BerechneVolumenstromVerteilung(
        Ringleitung ringleitung, Teilstrecke abgehendeVerbraucherTeilstrecke, Volumenstrom abgehenderVerbraucherVolumenstrom)
    {
        // ToDictionary throws if the input segment is also listed among the outgoing segments.
        var teilstreckenVolumenstroeme =
            ringleitung.ErmittleAlleAbgehendeTeilstrecken().Concat(new[] { ringleitung.EingangsTeilstrecke }).ToDictionary(
                teilstrecke => (Teilstrecke)teilstrecke,
                teilstrecke => Volumenstrom.Zero);

        // The indexer adds the branch if it was not among the outgoing segments, so the setup
        // never throws here.
        teilstreckenVolumenstroeme[abgehendeVerbraucherTeilstrecke] = abgehenderVerbraucherVolumenstrom;
        teilstreckenVolumenstroeme[ringleitung.EingangsTeilstrecke] = abgehenderVerbraucherVolumenstrom;

        var hardyCrossService = new HardyCrossService();

        return hardyCrossService.BerechneFließrichtungenUndVolumenströme(null, ringleitung,
            teilstreckenVolumenstroeme, RingleitungsDruckverlustBerechnungsRegel, BetriebsFall.Entnahme, Verhältnis.Zero, 2, 3);
    }

    /// <summary>
    /// Runs the full flow analysis and returns only the categories; after a cancellation the list
    /// is empty.
    /// </summary>
    public static List<Part> GetDurchströmungParts(INormVolumenstromRepository normVolumenstromRepository,
        ITrinkwasserAuslegungsErgebnis auslegungsErgebnis, Medium? medium, Func<TrinkwasserOptionen> getOptions,
        Func<bool> cancelationPending)
    {
        GetDurchströmung(normVolumenstromRepository, auslegungsErgebnis, medium, getOptions, out _, out var result,
            cancelationPending);

        return result;
    }

    /// <summary>
    /// Groups non-return segments by how many water-exchange consumers hang below them, using their
    /// whole Inhalt.
    /// </summary>
    internal static void GetWasseraustausch(IAuslegungsErgebnis auslegungsErgebnis, Medium? medium,
        out Dictionary<Teilstrecke, Part> teilstreckeToPartMapping, out List<Part> parts)
    {
        if (auslegungsErgebnis == null)
        {
            teilstreckeToPartMapping = new Dictionary<Teilstrecke, Part>();
            parts = new List<Part>();
            return;
        }

        var wasseraustauschgröser20 = new Part(Resources.TW_Hygiene_Wasseraustausch_größer_20_Verbraucher,
            Color.FromRgb(0x54, 0x82, 0x35));
        var wasseraustausch1020 = new Part(Resources.TW_Hygiene_Wasseraustausch_10_bis_20_Verbraucher,
            Color.FromRgb(0x70, 0xAD, 0x47));
        var wasseraustausch510 = new Part(Resources.TW_Hygiene_Wasseraustausch_5_bis_10_Verbraucher,
            Color.FromRgb(0xC5, 0xE0, 0xB4));
        var wasseraustausch24 = new Part(Resources.TW_Hygiene_Wasseraustausch_2_bis_4_Verbraucher,
            Color.FromRgb(0xFF, 0xC0, 0x00));
        var wasseraustausch1 = new Part(Resources.TW_Hygiene_Wasseraustausch_1_Verbraucher,
            Color.FromRgb(0xFF, 0x00, 0x00));
        parts = new List<Part> {
            wasseraustauschgröser20, wasseraustausch1020, wasseraustausch510, wasseraustausch24, wasseraustausch1
        };
        teilstreckeToPartMapping = new Dictionary<Teilstrecke, Part>();
        foreach (var teilstrecke in GetTeilstrecken(auslegungsErgebnis, medium))
        {
            // Return segments are skipped, so they appear neither in the sums nor in the mapping.
            if (teilstrecke.IstRücklaufTeilstrecke()) continue;
            var anzahlVerbraucher = teilstrecke.AuslegungsFall.GetTrinkwasserDaten()
                .AnzahlAnhängigeWasserwechselVerbraucher;
            // The bounds overlap only in the labels: more than 20 is the top group, so exactly 20
            // falls into 10–20. Example: 20 → 10–20, 9 → 5–10, 4 → 2–4, and 0 or 1 → the
            // single-consumer group.
            if (anzahlVerbraucher > 20)
            {
                wasseraustauschgröser20.Inhalt += teilstrecke.Inhalt;
                teilstreckeToPartMapping.Add(teilstrecke, wasseraustauschgröser20);
            }
            else if (anzahlVerbraucher >= 10)
            {
                wasseraustausch1020.Inhalt += teilstrecke.Inhalt;
                teilstreckeToPartMapping.Add(teilstrecke, wasseraustausch1020);
            }
            else if (anzahlVerbraucher >= 5)
            {
                wasseraustausch510.Inhalt += teilstrecke.Inhalt;
                teilstreckeToPartMapping.Add(teilstrecke, wasseraustausch510);
            }
            else if (anzahlVerbraucher >= 2)
            {
                wasseraustausch24.Inhalt += teilstrecke.Inhalt;
                teilstreckeToPartMapping.Add(teilstrecke, wasseraustausch24);
            }
            else
            {
                wasseraustausch1.Inhalt += teilstrecke.Inhalt;
                teilstreckeToPartMapping.Add(teilstrecke, wasseraustausch1);
            }
        }
    }

    /// <summary>
    /// Runs the water-exchange analysis and returns only the categories.
    /// </summary>
    public static List<Part> GetWasseraustauschParts(IAuslegungsErgebnis auslegungsErgebnis, Medium? medium)
    {
        GetWasseraustausch(auslegungsErgebnis, medium, out _, out var result);

        return result;
    }

    /// <summary>
    /// Groups content by nutrient supply per component: storage components on their own, and pipe
    /// pieces by whether their pipe is certified. The volume is reduced by any inliner as in the
    /// temperature analysis, and the same duplicate-component rule applies.
    /// </summary>
    public static void GetNährstoffangebot(IAuslegungsErgebnis auslegungsErgebnis, Medium? medium,
        out Dictionary<Einbauteil, Part> einbauteilToPartMapping, out List<Part> parts)
    {
        if (auslegungsErgebnis == null)
        {
            einbauteilToPartMapping = new Dictionary<Einbauteil, Part>();
            parts = new List<Part>();
            return;
        }

        var naehrstoffanzbotnursertifiziert = new Part(
            Resources.TW_Hygiene_Nährstoffangebot_nur_zertifizierte_Bauteile, Color.FromRgb(0x54, 0x82, 0x35));

        var naehrstoffangebotspeicher =
            new Part(Resources.TW_Hygiene_Nährstoffangebot_Speicher, Color.FromRgb(0xFF, 0xC0, 0x00));
        var naehrstoffkeineAngabe =
            new Part(Resources.TW_Hygiene_Nährstoffangebot_keine_Angabe, Color.FromRgb(0x7F, 0x7F, 0x7F));
        parts = [naehrstoffanzbotnursertifiziert, naehrstoffangebotspeicher, naehrstoffkeineAngabe];
        einbauteilToPartMapping = new Dictionary<Einbauteil, Part>();
        foreach (var teilstrecke in GetTeilstrecken(auslegungsErgebnis, medium))
        foreach (var einbauteil in teilstrecke.Einbauteile)
        {
            if (einbauteil is IEinbauteilMitInhalt einbauteilMitInhalt)
            {
                naehrstoffangebotspeicher.Inhalt += einbauteilMitInhalt.Inhalt;
                einbauteilToPartMapping.Add(einbauteil, naehrstoffangebotspeicher);
            }
            else if (einbauteil is PipeSegment pipeSegment)
            {
                var länge = pipeSegment.Länge.InMeter;
                var rohrInhalt = teilstrecke.Rohr.InhaltInLiterProMeter;
                var volumenInnenInDm3Inlinerrohr = teilstrecke.InlinerRohr?.Aussendurchmesser.Querschnitt.InM2 * 1000 ?? 0;
                var innenVolumen = Volumen.FromLtr(länge * (rohrInhalt - volumenInnenInDm3Inlinerrohr));
                
                // Certification is read from the segment's pipe, so all pipe pieces of one segment
                // land in the same group.
                if (teilstrecke.Rohr.Zertifiziert)
                {
                    naehrstoffanzbotnursertifiziert.Inhalt += innenVolumen;
                    einbauteilToPartMapping.Add(pipeSegment, naehrstoffanzbotnursertifiziert);
                }
                else
                {
                    naehrstoffkeineAngabe.Inhalt += innenVolumen;
                    einbauteilToPartMapping.Add(pipeSegment, naehrstoffkeineAngabe);
                }
            }
        }
    }

    /// <summary>
    /// Runs the nutrient analysis and returns only the categories.
    /// </summary>
    public static List<Part> GetNährstoffangebotParts(IAuslegungsErgebnis auslegungsErgebnis, Medium? medium)
    {
        GetNährstoffangebot(auslegungsErgebnis, medium, out _, out var result);

        return result;
    }

    private static Temperatur
        GetUmgebungsTemperatur(Teilstrecke teilstrecke, TeilstreckenTypSpezifischeOptionen teilstreckenTypSpezifischeOptionen)
    {
        return teilstrecke.Merkmale.FestgelegteUmgebungsTemperatur ??
               GetDefaultUmgebungsTemperatur(teilstrecke, teilstreckenTypSpezifischeOptionen);
    }

    /// <summary>
    /// Uses the type-specific options for the segment's type and medium. The null-forgiving .Value
    /// calls throw InvalidOperationException when the segment has no type or the option has no
    /// default ambient temperature.
    /// </summary>
    private static Temperatur GetDefaultUmgebungsTemperatur(Teilstrecke teilstrecke,
        TeilstreckenTypSpezifischeOptionen teilstreckenTypSpezifischeOptionen)
    {
        return teilstreckenTypSpezifischeOptionen.GetOption(teilstrecke.Merkmale.TeilstreckenTyp!.Value,
            teilstrecke.Medium).DefaultUmgebungsTemperatur!.Value;
    }

    /// <summary>
    /// True when the segment's medium is in the set GetMediums returns for the requested medium.
    /// </summary>
    private static bool IsMatching(Teilstrecke teilstrecke, Medium? medium)
    {
        return GetMediums(medium).Contains(teilstrecke.Medium);
    }

    private static bool IsMatching(IAusgelegterFließweg fließweg, Medium? medium)
    {
        return GetMediums(medium).Contains(fließweg.Medium);
    }

    /// <summary>
    /// Only drinking-water segments with a pipe and a positive length are analysed, so segments of
    /// length zero never add volume or get a colour.
    /// </summary>
    private static IEnumerable<TrinkwasserTeilstrecke> GetTeilstrecken(IAuslegungsErgebnis auslegungsErgebnis,
        Medium? medium)
    {
        return auslegungsErgebnis.AlleTeilstrecken.OfType<TrinkwasserTeilstrecke>()
            .Where(ts => ts.Rohr != null && ts.Länge > Länge.Zero && IsMatching(ts, medium));
    }

    /// <summary>
    /// Filters flow paths by medium with the same medium sets as the segments.
    /// </summary>
    private static IEnumerable<IAusgelegterFließweg> GetFließwege(IAuslegungsErgebnis auslegungsErgebnis, Medium? medium)
    {
        return auslegungsErgebnis.Fließwege.Where(fw => IsMatching(fw, medium));
    }

    /// <summary>
    /// Pairs a segment fed by a ring with the single consumers it supplies.
    /// </summary>
    private class TeilstreckeMitVerbraucher
    {
        public IEnumerable<IEinzelVerbraucher> Verbraucher { get; set; }

        public TrinkwasserTeilstrecke Teilstrecke { get; set; }
    }

    /// <summary>
    /// The OfType call keeps only single consumers, and segments that supply none are dropped.
    /// ToArray fixes the segment list, while each Verbraucher sequence is evaluated again every
    /// time it is enumerated.
    /// </summary>
    private static IEnumerable<TeilstreckeMitVerbraucher> ErmittleVomRingVersorgteEinzelVerbraucherMitAbgehenderTeilstrecke(
        Ringleitung ringleitung,
        TeilstreckenVerbraucherErmittlungsRegel teilstreckenVerbraucherErmittlungsRegel)
    {
        return ringleitung.ErmittleVomRingVersorgteTeilstrecken().Select(ts => new TeilstreckeMitVerbraucher {
            Verbraucher = teilstreckenVerbraucherErmittlungsRegel.ErmittleVonTeilstreckeVersorgteEndVerbraucher(ts).OfType<IEinzelVerbraucher>()
                .Distinct(), Teilstrecke = ts
        }).Where(a => a.Verbraucher.Any()).ToArray();
    }

    /// <summary>
    /// Holds a candidate consumer, its design flow and, for ring-branch consumers, the branch
    /// segment it hangs on; null means it is fed from the output segment or from the segment
    /// itself.
    /// </summary>
    private class VerbraucherInfo
    {
        public IEinzelVerbraucher Verbraucher { get; set; }

        public Volumenstrom Volumenstrom { get; set; }

        public Teilstrecke AbgehendeRingTeilstrecke { get; set; }
    }

    /// <summary>
    /// Collects the non-flushing consumers downstream of the segment, or of the ring's output
    /// segment when a ring is given, and adds the consumers of every ring-fed branch. It returns
    /// the one with the smallest or largest design flow and reports its branch through the out
    /// parameter. With no candidates, both the result and the out value are null.
    /// </summary>
    internal static IEinzelVerbraucher TryGetNachgeschaltetenVerbraucher(INormVolumenstromRepository normVolumenstromRepository,
        TrinkwasserTeilstrecke teilstrecke, bool takeSmallest,
        TeilstreckenVerbraucherErmittlungsRegel teilstreckenVerbraucherErmittlungsRegel, Ringleitung ringleitung, bool normVolumenströmeVerwenden,
        out Teilstrecke abgehendeRingTeilstrecke)
    {
        // Inside a ring the passed segment is not used for the lookup, so every segment of one
        // ring gets the same consumer and only the Hardy Cross share differs.
        var ausgangsTeilstrecke = ringleitung?.AusgangsTeilstrecke ?? teilstrecke;
        // Flushing components and flushing valves are excluded, so only normal draw-off points
        // decide the consumer-based categories.
        var teilstreckenVerbraucher = teilstreckenVerbraucherErmittlungsRegel
            .ErmittleVonTeilstreckeVersorgteEndVerbraucher(ausgangsTeilstrecke).Where(verbraucher =>
                !(verbraucher?.HauptBauteil is ISpülBauteil) && !(verbraucher?.HauptBauteil is ISpülventil))
            .Select(verbraucher => new VerbraucherInfo {
                Verbraucher = verbraucher, Volumenstrom = verbraucher.GetVrAuslegung(normVolumenstromRepository, normVolumenströmeVerwenden),
                AbgehendeRingTeilstrecke = null
            }).ToList();

        if (ringleitung != null)
        {
            foreach (var a in ErmittleVomRingVersorgteEinzelVerbraucherMitAbgehenderTeilstrecke(ringleitung,
                         teilstreckenVerbraucherErmittlungsRegel))
            foreach (var verbraucher in a.Verbraucher)
                if (!(verbraucher?.HauptBauteil is ISpülBauteil) && !(verbraucher?.HauptBauteil is ISpülventil))
                {
                    teilstreckenVerbraucher.Add(new VerbraucherInfo {
                        Verbraucher = verbraucher, Volumenstrom = verbraucher.GetVrAuslegung(normVolumenstromRepository, normVolumenströmeVerwenden),
                        AbgehendeRingTeilstrecke = a.Teilstrecke
                    });
                }
        }

        // OrderBy is stable, so ties keep list order: for the smallest, an output-fed consumer
        // wins over a ring-fed one with equal flow, and for the largest, a ring-fed one wins.
        // Example: flows 5, 12 and 12 l/h with the last from a branch → takeSmallest picks 5 with
        // no branch, otherwise the branch consumer is picked.
        var m = takeSmallest
            ? teilstreckenVerbraucher.OrderBy(v => v.Volumenstrom).FirstOrDefault()
            : teilstreckenVerbraucher.OrderBy(v => v.Volumenstrom).LastOrDefault();

        abgehendeRingTeilstrecke = m?.AbgehendeRingTeilstrecke;

        return m?.Verbraucher;
    }

    /// <summary>
    /// Returns the downstream consumer with the largest design flow, optionally only among those
    /// marked as relevant for flushing; flushing components are not excluded here.
    /// </summary>
    internal static IEinzelVerbraucher TryGetGrößtenNachgeschaltetenVerbraucher(INormVolumenstromRepository normVolumenstromRepository,
        TrinkwasserTeilstrecke teilstrecke,
        TeilstreckenVerbraucherErmittlungsRegel teilstreckenVerbraucherErmittlungsRegel, 
        bool normVolumenströmeVerwenden,
        bool onlySpülRelevant)
    {
        // The cast to VerbraucherMerkmale runs only when onlySpülRelevant is true, and then throws
        // InvalidCastException for a consumer with other traits.
        var größterVerbraucher = teilstreckenVerbraucherErmittlungsRegel
            .ErmittleVonTeilstreckeVersorgteEndVerbraucher(teilstrecke)
            .Where(verbraucher => !onlySpülRelevant || ((VerbraucherMerkmale)verbraucher.Merkmale).IstSpülrelevant).Select(verbraucher =>
                new { Verbraucher = verbraucher, Volumenstrom = verbraucher.GetVrAuslegung(normVolumenstromRepository, normVolumenströmeVerwenden) })
            .OrderBy(v => v.Volumenstrom).LastOrDefault();

        return größterVerbraucher?.Verbraucher;
    }

    /// <summary>
    /// Computes the segment's Reynolds number for water at the segment's design temperature and the
    /// given flow. A segment without a design temperature makes .Value throw.
    /// </summary>
    private static bool GetIstTeilstreckeTurbulent(Volumenstrom volumenstrom,
        TrinkwasserTeilstrecke teilstrecke)
    {
        var reynoldszahl = new TeilstreckenDruckVerlustBerechnung(teilstrecke).GetReynoldszahl(Wasser.Fluid,
            teilstrecke.AuslegungsTemperatur!.Value, volumenstrom);

        // Reynolds numbers of 2320 and above count as turbulent, so a flow giving exactly 2320 is
        // turbulent.
        return reynoldszahl >= 2320;
    }
}
