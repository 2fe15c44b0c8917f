/*
 * Checks whether a flow splitter's hot-water circulation ring is renewed often enough.
 * `TryExecute` finds the single hot-water ring whose pass-through section contains the splitter.
 * For the ring's outlet flow, the largest downstream flush-relevant consumer and the largest
 * downstream WC, it converts each branch flow into an induced ring flow through
 * `CalcRingVolumenstrom`. From the WC's share of each flush it derives how many flushes replace
 * the ring volume. It then adds the ring pipes' common size, product, length, zeta sum and volume
 * to one result.
 */
namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Hygiene.Strömungsteiler;

using System;
using System.Linq;
using Common.Domaintypes;
using Common.Domaintypes.Geometrie;
using Common.Domaintypes.Hydraulik;
using Common.ExtendedRingleitung;
using Common.UiServices.Progress;
using Common.Ringleitungsberechnung;
using Erkennung.Teilstrecken;
using Fluid.Extensions;
using Bauteile.Einbauteile.Verbraucher;
using Bauteile.Ergebnisse;
using Bauteile.KomplexeBauteile.Strömungsteiler;
using Bauteile.Teilstrecken;
using Contracts.Ergebnisse;
using Core.Hydraulic.Contracts.Optionen.Immutable;
using Core.Hydraulic.Fluid.Teilstrecken;
using Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Core.Hydraulic.Trinkwasser.Contracts.Teilstrecken;
using Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Core.Material.Extensions;
using Core.PipeNetwork.Model.Bauteile;
using Produktdaten.Services.Contracts;
using Core.Hydraulic.Teilstrecken;
using Validation.ErgebnisValidierung.Trinkwasser;


public class PwcStrömungsteilerAnalyse
{
    /// <summary>
    /// Volume of one WC flush; the flush-count calculation multiplies it by the ring's share of the
    /// WC flow.
    /// </summary>
    private const double SpülvolumenProWcSpülungInLtr = 6.0;

    /// <summary>
    /// Returns null when no matching hot-water ring exists or the splitter has no minimum
    /// downstream flow. Everything else that cannot be determined becomes a null field in the
    /// result.
    /// </summary>
    public static PwcStrömungsteilerAnalyseResult? TryExecute(
        INormVolumenstromRepository normVolumenstromRepository,
        ITrinkwasserAuslegungsErgebnis auslegungsErgebnis,
        IImmutableOptions options,
        Strömungsteiler strömungsteiler,
        ITrinkwasserFließweg? fließweg = null)
    {
        // Each ring's medium is taken from its first section, so a ring without sections makes
        // `First` throw. If more than one hot-water ring contains the splitter in its pass-through
        // section, `SingleOrDefault` throws instead of choosing one.
        var ringleitung = auslegungsErgebnis.Ringleitungen
            .Where(r => r.Teilstrecken.First().Medium == Medium.PWH)
            .ToArray()
            .SingleOrDefault(rl => rl.DurchgangsTeilstrecke.Bauteile.Contains(strömungsteiler));

        if (ringleitung is null)
        {
            return null;
        }

        var durchgangsTeilstreckenerkennung = new TeilstreckenVerbraucherErmittlungsRegel();
        // The cast throws if the options are not `TrinkwasserOptionen`.
        var normVolumenströmeVerwenden = ((TrinkwasserOptionen)options).TrinkwasserDimensionierungsOptionen.NormVolumenströmeVerwenden;

        if (!strömungsteiler.MinimalerNachgeschalteterVolumenstromFürTurbulentDurchströmtenRing.HasValue)
        {
            return null;
        }

        Volumenstrom mindestvolumenstromFürTurbulenteRingdurchströmung = strömungsteiler.MinimalerNachgeschalteterVolumenstromFürTurbulentDurchströmtenRing.Value;

        // Ring flow and valve loss are both derived from the outlet section's hydraulic result for
        // case A. Without that result both stay null.
        var ausgangsfluidErgebnis = TryGetFluidTeilstreckenErgebnis(ringleitung.AusgangsTeilstrecke.GetTeilstreckenDatenDesBetriebsFalls(BetriebsFall.ErsterAngenommenerBetriebsfall));

        Volumenstrom? vsAusgang = ausgangsfluidErgebnis?.Volumenstrom;

        Volumenstrom? ringvolumenstrom = vsAusgang is null
            ? null
            : CalcRingVolumenstrom(ringleitung, vsAusgang.Value);

        VerbraucherDaten? verbraucherDaten = null;
        WcVerbraucherDaten? wcVerbraucherDaten = null;

        var verbraucher = MindestVolumenstromFürTurbulenteRingStrömungValidierungsRegel.TryGetGrößtenNachgeschaltetenSpülrelevanterVerbraucher(
            normVolumenstromRepository,
            ringleitung.AusgangsTeilstrecke,
            durchgangsTeilstreckenerkennung,
            normVolumenströmeVerwenden);

        // `verbraucherDaten` stays null when no flush-relevant consumer is found downstream.
        if (verbraucher is not null)
        {
            var articleLink = verbraucher.HauptBauteil?.AusgelegterArtikel?.ToArticleLink();

            Volumenstrom vr = verbraucher.GetVrAuslegung(normVolumenstromRepository, normVolumenströmeVerwenden);
            // Converts the consumer's design flow into the flow it induces through the ring.
            Volumenstrom vrRing = CalcRingVolumenstrom(ringleitung, vr);

            verbraucherDaten = new VerbraucherDaten(vr, vrRing, articleLink);
        }

        var wc = TryGetGrößtesNachgeschaltetesWc(
            normVolumenstromRepository,
            ringleitung.AusgangsTeilstrecke,
            durchgangsTeilstreckenerkennung,
            normVolumenströmeVerwenden,
            out var anzahlNachgeschalteteWcs);

        // `wcVerbraucherDaten` is null when no WC is downstream. The count from the `out`
        // parameter is only reported together with a found WC.
        if (wc is not null)
        {
            var articleLink = wc.HauptBauteil?.AusgelegterArtikel?.ToArticleLink();

            Volumenstrom vr = wc.GetVrAuslegung(normVolumenstromRepository, normVolumenströmeVerwenden);
            Volumenstrom vrRing = CalcRingVolumenstrom(ringleitung, vr);

            Volumen ringleitungsvolumen = ringleitung.Teilstrecken.Sum(ts => ts.Inhalt);
            // Only the fraction `vrRing / vr` of each flush passes through the ring. Example: a
            // ring volume of 12 L, vr 0.2 l/s and vrRing 0.05 l/s give 6 × 0.25 = 1.5 L per flush,
            // so 12 / 1.5 = 8 flushes. `Ceiling` rounds a partial flush up to a whole one.
            var spülintervall = (int) Math.Ceiling(ringleitungsvolumen.InLtr / (SpülvolumenProWcSpülungInLtr * (vrRing / vr)));

            wcVerbraucherDaten = new WcVerbraucherDaten(
                new VerbraucherDaten(vr, vrRing, articleLink),
                spülintervall,
                anzahlNachgeschalteteWcs);
        }

        // Lifted subtraction on nullables yields null if either flow is missing. Otherwise it is
        // the part of the outlet flow that does not enter the ring.
        var ventilVerlustVolumenstrom = ausgangsfluidErgebnis?.Volumenstrom - ringvolumenstrom;

        var nachDimensionGroupedRohre = ringleitung.Teilstrecken
            .Where(ts => ts.Rohr is not null)
            .GroupBy(ts => ts.Rohr!.Nennweite)
            .ToArray();

        // A size is reported only when every section with a pipe has the same nominal size. With
        // mixed sizes or no pipes at all it is null.
        int? nennweite = nachDimensionGroupedRohre.Length == 1
            ? nachDimensionGroupedRohre.First().Key
            : null;

        var nachMaterialGroupedRohre = ringleitung.Teilstrecken
            .Where(ts => ts.Rohr is not null)
            .GroupBy(ts => ts.Rohr!.Produktname)
            .ToArray();

        // The product name is reported under the same rule, one distinct name or null.
        string? gleichesRohr = nachMaterialGroupedRohre.Length == 1
            ? nachMaterialGroupedRohre.First().Key
            : null;

        // A link is returned only when there is one product name and every section with a pipe
        // has the same link as the first such section.
        DatanormLink? datanormLink = nachMaterialGroupedRohre.Length == 1
            && nachMaterialGroupedRohre.First().All(ts => ts.Rohr?.DatanormLink ==
                nachMaterialGroupedRohre.First().First().Rohr?.DatanormLink)
            ? nachMaterialGroupedRohre.First().First().Rohr?.DatanormLink
            : null;

        var länge = ringleitung.Teilstrecken.Sum(ts => ts.Länge);
        var zeta = ringleitung.Teilstrecken.Sum(ts => ts.AuslegungsFall.GetTrinkwasserDaten().GetZetaWert());
        var volumen = ringleitung.Teilstrecken.Select(ts => ts.Inhalt).Sum();

        // From here on, `vsAusgang` holds the pass-through section's case A flow, and this is the
        // flow placed in the result. The `!` and `.Value` expect that section to have hydraulic
        // data.
        vsAusgang = TryGetFluidTeilstreckenErgebnis(ringleitung.DurchgangsTeilstrecke.GetTeilstreckenDatenDesBetriebsFalls(BetriebsFall.ErsterAngenommenerBetriebsfall))!.Volumenstrom;
        var durchgangsTeilstrecke = ringleitung.DurchgangsTeilstrecke;

        return new PwcStrömungsteilerAnalyseResult(
            strömungsteiler.ObjectId,
            strömungsteiler.AusgelegterArtikel,
            vsAusgang.Value,
            mindestvolumenstromFürTurbulenteRingdurchströmung,
            ventilVerlustVolumenstrom,
            ringvolumenstrom,
            verbraucherDaten,
            wcVerbraucherDaten,
            strömungsteiler.Produkt.Nennweite,
            nennweite,
            volumen,
            gleichesRohr,
            datanormLink,
            länge,
            zeta,
            durchgangsTeilstrecke,
            strömungsteiler,
            ringleitung,
            fließweg);
    }

    /// <summary>
    /// Builds case A pipe data for the pass-through section and for every ring section. The ring
    /// service then computes the flow that the branch flow `vr` induces through the ring. A new
    /// service is created on every call.
    /// </summary>
    private static Volumenstrom CalcRingVolumenstrom(Ringleitung ringleitung, Volumenstrom vr)
    {
        ExtendedRingBerechnungsService ringBerechnung = new(new ProgressManager());

        RingPipeData ausgangsrohrRingPipeData = Core.Hydraulic.Trinkwasser.Services.Berechnung.Ringleitungsberechnung.RingPipeDataFactory.CreateRingPipeData(
            ringleitung.DurchgangsTeilstrecke, BetriebsFall.ErsterAngenommenerBetriebsfall);

        RingPipeData[] ringleitungsTeilstrecken = ringleitung.Teilstrecken.Select(
            ts => Core.Hydraulic.Trinkwasser.Services.Berechnung.Ringleitungsberechnung.RingPipeDataFactory.CreateRingPipeData(ts, BetriebsFall.ErsterAngenommenerBetriebsfall)).ToArray();

        Volumenstrom vrRing = ringBerechnung.BerechneInduziertenRingVolumenstrom(
            vr, ausgangsrohrRingPipeData, ringleitungsTeilstrecken, "Progess");
        return vrRing;
    }

    /// <summary>
    /// Collects the end consumers supplied by the ring's outlet section that are WCs, matched
    /// either by variant or by symbol id. `Distinct` keeps a consumer matched both ways from
    /// counting twice. Returns the one with the highest design flow and sets the count of distinct
    /// WCs.
    /// </summary>
    internal static Bauteile.Einbauteile.Verbraucher.IEinzelVerbraucher? TryGetGrößtesNachgeschaltetesWc(
        INormVolumenstromRepository normVolumenstromRepository,
        TrinkwasserTeilstrecke ringleitungAusgangsTeilstrecke,
        TeilstreckenVerbraucherErmittlungsRegel teilstreckenVerbraucherErmittlungsRegel,
        bool normVolumenströmeVerwenden,
        out int anzahlNachgeschalteteWcs)
    {
        VerbraucherVariante[] verbraucherVarianten = [
            VerbraucherVariante.WC,
            VerbraucherVariante.WCmitDruckspüler
        ];

        string[] wcSymbolIds = [
            "STECKBECKENSPUELER" // Steckbeckenspüler
        ];

        var wcs = teilstreckenVerbraucherErmittlungsRegel
            .ErmittleVonTeilstreckeVersorgteEndVerbraucher(ringleitungAusgangsTeilstrecke)
            .Where(verbraucher => verbraucherVarianten.Contains(verbraucher.Merkmale.VerbraucherVariante) ||
                                  wcSymbolIds.Contains(verbraucher.HauptBauteil.BauteilSymbolId))
            .Distinct()
            .Select(verbraucher =>
                new
                {
                    Verbraucher = verbraucher,
                    Volumenstrom = verbraucher.GetVrAuslegung(normVolumenstromRepository, normVolumenströmeVerwenden)
                })
            .ToArray();

        // With equal flows, the stable `OrderBy` makes `LastOrDefault` return the last tied WC in
        // enumeration order. An empty set returns null, and the count is then 0.
        Bauteile.Einbauteile.Verbraucher.IEinzelVerbraucher? ergebnis = wcs.OrderBy(v => v.Volumenstrom).LastOrDefault()?.Verbraucher;

        anzahlNachgeschalteteWcs = wcs.Length;

        return ergebnis;
    }

    /// <summary>
    /// Returns null when the case data carry no hydraulic result; callers handle that with `?.`.
    /// </summary>
    private static FluidTeilstreckenErgebnis? TryGetFluidTeilstreckenErgebnis(ITeilstreckenDatenDesBetriebsFalls betriebsFallDaten)
        => betriebsFallDaten.TryGetHydraulikDaten();
}
