/*
 * Builds the characteristic-curve parameter sets (KennlinienParameter) for drinking-water products
 * and picks a builder by product type. TryCreateParameter runs specialized builders in a fixed
 * order and returns the first non-null result: separation station, pressure reducer, automatic
 * throttle fitting, draw-off fitting, fresh-water station, then flow splitter. If none matches, it
 * falls back to the base factory. Each builder takes operating points from the section data of an
 * operating case, or from the product's own settings, and passes them to
 * CreateKennlinienParameter, which adds article texts, the product image and the manufacturer
 * logo. For splitters, CreateSplitterMeshCurveParameters samples a mesh curve by stepping the
 * total flow and subtracting the induced ring flow. GetDruckverlustBerechnungsmethode picks the
 * pressure-loss function used for design points.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.ExtendedRingleitung;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Common.Physics.Hydraulics;
using Talrovel.Common.Physics.Kennlinien;
using Talrovel.Common.Ringleitungsberechnung;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Fluid.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Fluid.Extensions;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Apparate;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Ventile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.FK5;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Strömungsteiler;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.Trennstationen;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Berechnung.Ringleitungsberechnung;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Hygiene.Strömungsteiler;
using Talrovel.Core.Hydraulic.Trinkwasser.Volumenstromberechnung.Din1988.Model;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.UI.Common.Services;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Kennlinien;
using Talrovel.Core.Material.Extensions;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.Articles.Contract.Model;
using Talrovel.Material.CharacteristicCurves.Model;
using Talrovel.Material.CharacteristicCurves.Model.CurveTypes;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.HeizungsArmaturen;
using Talrovel.Material.TechnicalData.Pumpen;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;
using Talrovel.Material.TechnicalData.TrinkwasserErwärmer;
using Talrovel.Common.UiServices.Progress;
using Color = System.Drawing.Color;
using MediaColor = System.Windows.Media.Color;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.Kennlinien;

/// <summary>
/// Adds drinking-water specific curve builders on top of the base factory; any product none of them
/// handles goes through the base implementation.
/// </summary>
public class TrinkwasserKennlinienParameterFactory : KennlinienParameterFactory
{
    /// <summary>
    /// Provides the normed-flow repository, the drinking-water options factory and the
    /// technical-data repository to the builders; the same object also supplies the material and
    /// manufacturer repositories to the base constructor.
    /// </summary>
    private readonly TrinkwasserKennlinienDependencies _deps;

    public TrinkwasserKennlinienParameterFactory(TrinkwasserKennlinienDependencies deps) : base(deps.MaterialRepository, deps.ManufacturerRepository)
    {
        _deps = deps;
    }

    /// <summary>
    /// The order of the checks matters: a product implementing several of the tested interfaces
    /// gets the curve of the first builder that returns non-null, so reordering changes which curve
    /// is shown.
    /// </summary>
    public override KennlinienParameter? TryCreateParameter(
        IProdukt produkt,
        Einbauteil einbauteil,
        IFließweg? fließweg,
        Teilstrecke? teilstrecke,
        BetriebsFall betriebsFall,
        bool forReport,
        IKennlinienDependencies dependencies)
    {
        var sicherheitsTrennstation = TryCreateKennlinienSicherheitsTrennstationParameter(produkt, einbauteil, teilstrecke);
        if(sicherheitsTrennstation is not null)
            return sicherheitsTrennstation;

        var druckmindererKennlinien = TryCreateDruckmindererKennlinienParameter(produkt, einbauteil, teilstrecke, betriebsFall);
        if(druckmindererKennlinien is not null)
            return druckmindererKennlinien;

        var drosselArmaturAutoKennlinien = TryVreateDrosselArmaturAutomatischKennlinienParameter(produkt, einbauteil, teilstrecke, betriebsFall);
        if(drosselArmaturAutoKennlinien is not null)
            return drosselArmaturAutoKennlinien;

        var  entnahmeKennlinien = TryCreateEntnahmeArmaturKennlinienParameter(produkt, fließweg);
        if(entnahmeKennlinien is not null)
            return entnahmeKennlinien;

        var  frischwasserStationKennlinien = TryCreateFrischwasserStationKennlinienParameter(produkt, teilstrecke, einbauteil);
        if(frischwasserStationKennlinien is not null)
            return frischwasserStationKennlinien;

        // The splitter builder runs only when the passed dependencies are the drinking-water type;
        // its analysis getter comes from this argument, while the normed-flow repository it uses
        // comes from the field.
        if(dependencies is TrinkwasserKennlinienDependencies deps)
        {
            var strömungsteilerKennlinien = TryCreateStrömungsteilerKennlinienParameter(
                produkt,
                einbauteil,
                teilstrecke,
                betriebsFall,
                deps.PwcStrömungsteilerAnalyseResultGetter,
                forReport);
            if(strömungsteilerKennlinien is not null)
                return strömungsteilerKennlinien;
        }

        return base.TryCreateParameter(
            produkt,
            einbauteil,
            fließweg,
            teilstrecke,
            betriebsFall,
            forReport,
            dependencies);
    }

    /// <summary>
    /// Has two paths. The first needs a PWC section, a splitter as main component and a minimal
    /// downstream flow; it builds a stem pressure curve and, when an analysis result exists, a mesh
    /// curve. The second needs a section holding exactly one component and plots the stored
    /// splitter pressure loss. Returning null lets TryCreateParameter fall back to the base
    /// factory.
    /// </summary>
    private KennlinienParameter? TryCreateStrömungsteilerKennlinienParameter(
        IProdukt produkt,
        Einbauteil? einbauteil,
        Teilstrecke? teilstrecke,
        BetriebsFall betriebsFall,
        PwcStrömungsteilerAnalyseResultGetter? pwcStrömungsteilerAnalyseResultGetter,
        bool forReport)
    {
        if(produkt is IRingleitungsArmatur ringleitungsArmatur && teilstrecke != null && teilstrecke.Medium == Medium.PWC)
        {
            if(einbauteil?.HauptBauteil is Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Strömungsteiler.Strömungsteiler strömungsteilerBauteil)
            {
                // The value only gates this path; it is not used further.
                var durchgangsRingversorgungVolumenstrom = strömungsteilerBauteil.MinimalerNachgeschalteterVolumenstromFürTurbulentDurchströmtenRing;
                if(durchgangsRingversorgungVolumenstrom is not null)
                {
                    // The getter is optional. If it is null or returns null, the design flow comes
                    // from the hydraulic data of the section for the given operating case.
                    var pwcStrömungsteilerAnalyseResult = pwcStrömungsteilerAnalyseResultGetter?.Invoke(_deps.NormVolumenstromRepository, strömungsteilerBauteil);
                    Volumenstrom? auslegungsVolumenstrom = pwcStrömungsteilerAnalyseResult != null ? pwcStrömungsteilerAnalyseResult.AuslegungsVolumenstrom : teilstrecke?.GetTeilstreckenDatenDesBetriebsFalls(betriebsFall).TryGetHydraulikDaten()?.Volumenstrom;

                    DruckVerlust? auslegungsDruckverlust = null;
                    // The through segment of the splitter is passed as the component, so the loss
                    // is evaluated for that segment rather than for the whole splitter.
                    var druckverlustBerechnungsmethode = GetDruckverlustBerechnungsmethode(produkt, strömungsteilerBauteil.DurchgangsSegment, teilstrecke, betriebsFall);
                    if(auslegungsVolumenstrom != null)
                    {
                        var volumenstrom = auslegungsVolumenstrom.Value;
                        auslegungsDruckverlust = druckverlustBerechnungsmethode(volumenstrom);
                    }

                    BetriebsPunkt? betriebsPunkt = null;
                    if(auslegungsVolumenstrom.HasValue)
                    {
                        betriebsPunkt = new(auslegungsVolumenstrom.Value, auslegungsDruckverlust.Value);
                    }
                    // In report mode with an analysis result, the mesh curve replaces the stem
                    // curve instead of being drawn next to it.
                    if(forReport && pwcStrömungsteilerAnalyseResult is not null)
                    {
                        return CreateKennlinienParameter(ringleitungsArmatur, [CreateSplitterMeshCurveParameters(pwcStrömungsteilerAnalyseResult, auslegungsVolumenstrom),]);
                    }

                    var stammCurveParameters = new CurveParameters(
                        ringleitungsArmatur,
                        SplitterArmaturAdapterCurveType.PressureCurve,
                        actualOperationPoint: betriebsPunkt);

                    // Without an analysis result no mesh curve can be built, so only the stem
                    // pressure curve is returned.
                    if(pwcStrömungsteilerAnalyseResult is null)
                        return CreateKennlinienParameter(ringleitungsArmatur, stammCurveParameters);

                    var splitterCurveParameters = CreateSplitterMeshCurveParameters(pwcStrömungsteilerAnalyseResult, auslegungsVolumenstrom);

                    return CreateKennlinienParameter(ringleitungsArmatur, stammCurveParameters, splitterCurveParameters);
                }
            }
        }

        // Also reached when the first path did not apply, for example for a non-PWC section or
        // when the minimal downstream flow is null. Count() enumerates the components to require
        // exactly one.
        if(produkt is IRingleitungsArmatur ringleitungsArmatur2
           && einbauteil?.HauptBauteil is Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Strömungsteiler.Strömungsteiler
           && teilstrecke != null
           && teilstrecke.Bauteile.Count() == 1)
        {
            var ignoreNotAuszuwertendeTeilstrecken = false;
            var fluidFallDaten = teilstrecke.GetTeilstreckenDatenDesBetriebsFalls(betriebsFall);
            // Without a drinking-water result for this operating case there is no pressure loss to
            // plot, so the base factory takes over.
            fluidFallDaten.TryGetErgebnis(out TrinkwasserTeilstreckenErgebnis? trinkwasserTeilstreckenErgebnis);
            if(trinkwasserTeilstreckenErgebnis is null)
                return null;
            // The y value is the stored pressure loss of the splitters from the section result,
            // not an evaluation of the product curve.
            var druckverlust = trinkwasserTeilstreckenErgebnis.DruckVerlustAusStrömungsteilern;

            Volumenstrom? volumenstrom;
            // Flushing takes its flow from the current case (196's curve model has no mark for
            // sections not evaluated). All other cases use peak flow plus continuous consumers from
            // the design case.
            if(betriebsFall is BetriebsFall.Spülung)
            {
                ignoreNotAuszuwertendeTeilstrecken = true;
                volumenstrom = fluidFallDaten.GetTrinkwasserDaten().Volumenstrom;
            }
            else
            {
                teilstrecke.AuslegungsFall.TryGetErgebnis(out ITeilstreckenVolumenstromNachDin1988? teilstreckenVolumenstromNachDin1988);
                // Peak flow and continuous consumers are added, for example a peak of 0.8 plus 0.2
                // of continuous consumers gives a point at 1.0.
                volumenstrom = teilstreckenVolumenstromNachDin1988!.SpitzenVolumenstrom + teilstreckenVolumenstromNachDin1988.VolumenstromAllerDauerVerbraucher;
            }

            // A null flow yields no point and the method ends with null.
            if(volumenstrom is not null)
            {
                var betriebsPunkt = new BetriebsPunkt(volumenstrom.Value, druckverlust);
                var stammCurveParameters = new CurveParameters(
                    ringleitungsArmatur2,
                    SplitterArmaturAdapterCurveType.PressureCurve,
                    actualOperationPoint: betriebsPunkt);
                return CreateKennlinienParameter(ringleitungsArmatur2, stammCurveParameters);
            }
        }

        return null;
    }

    /// <summary>
    /// Builds the mesh curve of a splitter. It first fixes the upper limit of the plotted
    /// downstream flow, then computes the labelled operating points (raising that limit so each
    /// fits), then samples the curve and finally computes the turbulence point.
    /// </summary>
    internal static SplitterCurveParameters CreateSplitterMeshCurveParameters(
        PwcStrömungsteilerAnalyseResult? pwcStrömungsteilerAnalyseResult,
        Volumenstrom? auslegungsVolumenstrom)
    {
#pragma warning disable DA9220
        // A new ring calculation service with its own progress manager is created on each call and
        // reused for every induced-flow calculation below.
        var extendedRingBerechnungsService = new ExtendedRingBerechnungsService(new ProgressManager());
#pragma warning restore DA9220

        var strömungsteilerKennlinieDatenReihe = pwcStrömungsteilerAnalyseResult.Strömungsteiler.Produkt.Kennlinie!;
        // Dieser Durchgangsvolumenstrom wird nur für die Zeichnung der Splitter-Kennlinie benötigt. 
        // Der tatsächliche Durchgangsvolumenstrom wird vom Api berechnet und der Hintergrund hat nichts mit tatsächlichen physik zu tun.
     
        var durchgangsVolumenstrom = HydraulicCalculator.BerechneVolumenstrom(
            DruckVerlust.FromHPa(80),
            volumenstrom => volumenstrom < strömungsteilerKennlinieDatenReihe.XMax
                ? strömungsteilerKennlinieDatenReihe.ErzeugendeFunktion(volumenstrom)
                : DruckVerlust.FromBar(10));

        // Clamps the initial limit to the curve data range; the operating points below can still
        // raise it past XMax.
        if(durchgangsVolumenstrom > strömungsteilerKennlinieDatenReihe.XMax)
        {
            durchgangsVolumenstrom = strömungsteilerKennlinieDatenReihe.XMax;
        }

        var maxCurveDruckverlust = DruckVerlust.Zero;
        // The pipe data of the through section and of the ring are built for the first assumed
        // operating case, independent of the caller's operating case.
        var durchgangsRingPipeData = RingPipeDataFactory.CreateRingPipeData(pwcStrömungsteilerAnalyseResult.Durchgangsteilstrecke, BetriebsFall.ErsterAngenommenerBetriebsfall);
        var ringPipeDatasOfRing = pwcStrömungsteilerAnalyseResult.Ringleitung.Teilstrecken.Select(ts => RingPipeDataFactory.CreateRingPipeData(ts, BetriebsFall.ErsterAngenommenerBetriebsfall));

        var operatingPoints = new List<OperatingPoint>();

        // Both flows are nullable, so the sum is null when either is missing and the point is
        // skipped.
        if(pwcStrömungsteilerAnalyseResult.DurchgangsVolumenstrom + pwcStrömungsteilerAnalyseResult.RingVolumenstrom is { } nachgeschalteterVsWhichTurnsRingturbulent)
        {
            var auslegungsOperatingPoint1 = CreateOperationPoint(pwcStrömungsteilerAnalyseResult, nachgeschalteterVsWhichTurnsRingturbulent, extendedRingBerechnungsService, durchgangsRingPipeData, ringPipeDatasOfRing, "VS Nach");
            operatingPoints.Add(auslegungsOperatingPoint1);

            // Widens the plot limit to 110 % of the point, so a point at 2.0 raises a limit of 1.5
            // to 2.2; the limit only ever grows.
            if(nachgeschalteterVsWhichTurnsRingturbulent * 1.1 > durchgangsVolumenstrom)
            {
                durchgangsVolumenstrom = nachgeschalteterVsWhichTurnsRingturbulent * 1.1;
            }
        }

        // The flushing point is added unconditionally, using the largest downstream flushing
        // consumer.
        var spülOperatingPoint = CreateOperationPoint(
            pwcStrömungsteilerAnalyseResult,
            pwcStrömungsteilerAnalyseResult.GrößterNachgeschalteterSpülVerbraucher.Volumenstrom,
            extendedRingBerechnungsService,
            durchgangsRingPipeData,
            ringPipeDatasOfRing, "VSpül");

        operatingPoints.Add(spülOperatingPoint);

        if(pwcStrömungsteilerAnalyseResult.GrößterNachgeschalteterSpülVerbraucher.Volumenstrom * 1.1 > durchgangsVolumenstrom)
        {
            durchgangsVolumenstrom = pwcStrömungsteilerAnalyseResult.GrößterNachgeschalteterSpülVerbraucher.Volumenstrom * 1.1;
        }

        // The WC point exists only when the largest downstream WC consumer carries WC data.
        if(pwcStrömungsteilerAnalyseResult.GrößterNachgeschalteterWcVerbraucher?.Wc != null)
        {
            var wcAuslegungsOperatingPoint = CreateOperationPoint(
                pwcStrömungsteilerAnalyseResult,
                pwcStrömungsteilerAnalyseResult.GrößterNachgeschalteterWcVerbraucher.Wc.Volumenstrom,
                extendedRingBerechnungsService,
                durchgangsRingPipeData,
                ringPipeDatasOfRing, "VWC");

            operatingPoints.Add(wcAuslegungsOperatingPoint);

            if(pwcStrömungsteilerAnalyseResult.GrößterNachgeschalteterWcVerbraucher.Wc.Volumenstrom * 1.1 > durchgangsVolumenstrom)
            {
                durchgangsVolumenstrom = pwcStrömungsteilerAnalyseResult.GrößterNachgeschalteterWcVerbraucher.Wc.Volumenstrom * 1.1;
            }
        }

        List<WertePaar<Volumenstrom, DruckVerlust>> pwcFlussvsMenge = [];
        List<WertePaar<Volumenstrom, DruckVerlust>> rzfFlussvsMenge = [];

        // Samples the curve starting at zero total flow. Each step splits the total into induced
        // ring flow and downstream flow, evaluates the splitter loss at the downstream flow, and
        // records the same loss twice: once over the total flow and once over the ring flow.
        // Sampling stops as soon as the downstream flow exceeds the limit.
        var curveVolumenstrom = Volumenstrom.Zero;
        while(true)
        {
            var inducedOrInherentRingVolumenstrom = extendedRingBerechnungsService.BerechneInduziertenRingVolumenstrom(curveVolumenstrom, durchgangsRingPipeData, ringPipeDatasOfRing, string.Empty);
            // The downstream flow is the total minus the ring flow, so it is smaller than the x
            // value of the first series.
            var nachgeschalteterVolumenstrom = curveVolumenstrom - inducedOrInherentRingVolumenstrom;

            if(nachgeschalteterVolumenstrom > durchgangsVolumenstrom)
                break;

            var druckverlust = pwcStrömungsteilerAnalyseResult.Strömungsteiler.DruckverlustBerechnung.BerechneDruckverlust(nachgeschalteterVolumenstrom);
            pwcFlussvsMenge.Add(new WertePaar<Volumenstrom, DruckVerlust>(curveVolumenstrom, druckverlust));
            rzfFlussvsMenge.Add(new WertePaar<Volumenstrom, DruckVerlust>(inducedOrInherentRingVolumenstrom, druckverlust));

            // Keeps the largest loss of all samples; it is handed on with the curve parameters.
            maxCurveDruckverlust = DruckVerlust.FromHPa(Math.Max(druckverlust.InHPa, maxCurveDruckverlust.InHPa));
            // The step is 1/200 of the final limit, for example 0.01 for a limit of 2.0. Because
            // the downstream flow lags the total, more than 200 samples can result.
            curveVolumenstrom += durchgangsVolumenstrom / 200;
        }

        // The turbulence point uses the same split as the sampling loop: ring flow induced at that
        // total, with the remainder giving the splitter loss.
        var hahnVolumenstromInFito = extendedRingBerechnungsService.BerechneInduziertenRingVolumenstrom(pwcStrömungsteilerAnalyseResult.TurbulenzPunkt, durchgangsRingPipeData, ringPipeDatasOfRing, string.Empty);
        var hahnVolumenstromInFito2 = pwcStrömungsteilerAnalyseResult.TurbulenzPunkt - hahnVolumenstromInFito;
        var hahnWert = pwcStrömungsteilerAnalyseResult.Strömungsteiler.DruckverlustBerechnung.BerechneDruckverlust(hahnVolumenstromInFito2);

        return new SplitterCurveParameters(
            pwcStrömungsteilerAnalyseResult.Strömungsteiler.Produkt,
            SplitterArmaturAdapterCurveType.MeshCurve,
            pwcFlussvsMenge,
            rzfFlussvsMenge,
            operatingPoints,
            hahnVolumenstromInFito,
            pwcStrömungsteilerAnalyseResult.TurbulenzPunkt,
            hahnWert,
            durchgangsVolumenstrom,
            maxCurveDruckverlust);
    }

    /// <summary>
    /// Computes the induced ring flow for the given flow and evaluates the splitter loss at the
    /// flow minus that ring flow. The point is plotted at the given flow, and the hint serves as
    /// both the calculation hint and the point label.
    /// </summary>
    private static OperatingPoint CreateOperationPoint(
        PwcStrömungsteilerAnalyseResult? pwcStrömungsteilerAnalyseResult,
        Volumenstrom nachgeschalteterVolumenstrom,
        ExtendedRingBerechnungsService ringBerechnungsService,
        RingPipeData durchgangsRingPipeData,
        IEnumerable<RingPipeData> ringPipeDatasDerGesammtenRingAnbindung,
        string hint)
    {
        var rzfVolumenstrom = ringBerechnungsService.BerechneInduziertenRingVolumenstrom(nachgeschalteterVolumenstrom, durchgangsRingPipeData, ringPipeDatasDerGesammtenRingAnbindung, hint);

        var druckverlust = pwcStrömungsteilerAnalyseResult.Strömungsteiler.DruckverlustBerechnung.BerechneDruckverlust(nachgeschalteterVolumenstrom - rzfVolumenstrom);
        var auslegungsOperatingPoint1 = new OperatingPoint(new BetriebsPunkt(nachgeschalteterVolumenstrom, druckverlust), hint);
        return auslegungsOperatingPoint1;
    }

    /// <summary>
    /// Handles a draw-off fitting only on a PWC/PWH draw-off flow path. It builds three points,
    /// each with a flow derived from the upper flow at a pressure and capped by the flow limiter:
    /// minimum supply pressure minus geodetic loss, flow pressure, and the midpoint between 3000
    /// hPa and the minimum flow pressure.
    /// </summary>
    private KennlinienParameter? TryCreateEntnahmeArmaturKennlinienParameter(
        IProdukt produkt,
        IFließweg? fließweg)
    {
        if(produkt is IEntnahmeArmatur entnahmeArmatur)
        {
            // The options are fetched from the factory on each call, so changed validation options
            // apply to the next curve.
            var trinkwasserOptionen = _deps.TrinkwasserOptionenFactory();

            var obererDurchflussVe = entnahmeArmatur.ObererDurchfluss!.Value;
            var durchflussMengenBegrenzung = entnahmeArmatur.DurchflussMengenBegrenzung;
            if(fließweg is IPwcPwhEntnahmeFließweg entnahmeFließweg)
            {
                // Uses the medium's brush colour at alpha 100 when it is a solid brush, and black
                // otherwise.
                var firstOperatingPoint = ((MediumColorService.GetBrushOfTrinkwasserMedium(entnahmeFließweg.Medium) as System.Windows.Media.SolidColorBrush)?.Color) switch
                {
                    MediaColor mediaColor => Color.FromArgb(100, mediaColor.R, mediaColor.G, mediaColor.B),
                    _ => Color.Black
                };

                var mindestVersorgungsdruck = entnahmeFließweg.GetMindestVersorgungsdruck();
                var fließdruck = entnahmeFließweg.GetFließdruck();
                var geodätischerDruckverlust = entnahmeFließweg.GetGeodätischenDruckverlust();

                // For example, 2500 hPa minimum supply pressure minus 300 hPa geodetic loss gives
                // a first point at 2200 hPa.
                Druck pFlFirstVe = mindestVersorgungsdruck - geodätischerDruckverlust;

                var firstOperatingVe = BerechneVe(obererDurchflussVe, pFlFirstVe.InHPa, durchflussMengenBegrenzung);

                // The pressure in hPa is reused directly as the y value of the point.
                var firstBetriebsPunkt3Ve = new BetriebsPunkt(firstOperatingVe, DruckVerlust.FromHPa(pFlFirstVe.InHPa));

                Druck pFlAuslegungsVe = fließdruck;

                var auslegungsVe = BerechneVe(obererDurchflussVe, pFlAuslegungsVe.InHPa, durchflussMengenBegrenzung);

                var auslegungsBetriebsPunkt3VeAuslegungsVe = new BetriebsPunkt(auslegungsVe, DruckVerlust.FromHPa(pFlAuslegungsVe.InHPa));

                var mindestFließDruck = entnahmeFließweg.GetMindestFließDruck();
                // A minimum flow pressure of zero on the flow path means none is set, so the
                // product's own minimum flow pressure is used.
                Druck greyVePfl = mindestFließDruck == Druck.Zero
                    ? entnahmeArmatur.MindestFliessdruck
                    : mindestFließDruck;

                // For example, a minimum flow pressure of 1000 hPa gives (3000 + 1000) / 2 = 2000
                // hPa for the third point.
                var pFliessGrey3000 = (Druck.FromHPa(3000) + greyVePfl) / 2;

                var greyOperatingVe = BerechneVe(obererDurchflussVe, pFliessGrey3000.InHPa, durchflussMengenBegrenzung);

                var greyBetriebsPunkt3Ve = new BetriebsPunkt(greyOperatingVe, DruckVerlust.FromHPa(pFliessGrey3000.InHPa));

                var ausstoßZeitBerechnungsArt = trinkwasserOptionen.StagnationBeiTerminierungsbauteilenValidierungsOptionen.AusstoßzeitBerechnungsArt;
                // The ejection time is taken at the rest pressure (first point) or at the flow
                // pressure (design point); any other calculation mode maps to -1.
                var stagnationsBestimmung = ausstoßZeitBerechnungsArt switch
                {
                    AusstoßzeitBerechnungsArt.VolumenstromBeiRuhedruck => 0,
                    AusstoßzeitBerechnungsArt.VolumenstromBeiFließdruck => 1,
                    _ => -1
                };

                // SelectedOperationPoint indexes into this list, so 0 and 1 rely on the first and
                // design points staying at those positions.
                var curveParameters = new CurveParameters(
                    produkt: entnahmeArmatur,
                    CommonOperationPoints: new List<BetriebsPunkt> { firstBetriebsPunkt3Ve, auslegungsBetriebsPunkt3VeAuslegungsVe, greyBetriebsPunkt3Ve },
                    SelectedOperationPoint: stagnationsBestimmung,
                    MediumColor: firstOperatingPoint
                );

                return CreateKennlinienParameter(entnahmeArmatur, curveParameters);
            }
        }

        return null;
    }

    /// <summary>
    /// The operating point always comes from the design case of the section, so the operating case
    /// passed to TryCreateParameter is not used here.
    /// </summary>
    private KennlinienParameter? TryCreateFrischwasserStationKennlinienParameter(
        IProdukt produkt,
        Teilstrecke? teilstrecke,
        Einbauteil einbauteil)
    {
        if(produkt is IFrischwasserStation frischwasserStation)
        {
            var fallDaten = teilstrecke?.GetTeilstreckenDatenDesBetriebsFalls(teilstrecke.AuslegungsFall.BetriebsFall);
            var fluidFallDaten = fallDaten?.TryGetHydraulikDaten();
            // If there is no section or no flow in the design case, the curve is drawn without a
            // point.
            BetriebsPunkt? auslegungsBetriebsPunkt = fluidFallDaten?.Volumenstrom is { } volumenstrom
                ? new BetriebsPunkt(volumenstrom, fallDaten!.BerechneDruckverlust(fluidFallDaten.Fluid, einbauteil, volumenstrom))
                : null;

            var curveParameters = new CurveParameters(
                produkt: frischwasserStation,
                mainCurveType: FrischwasserStationCurveType.SekundärCurve,
                actualOperationPoint: auslegungsBetriebsPunkt);

            return CreateKennlinienParameter(frischwasserStation, curveParameters);
        }

        return null;
    }

    private KennlinienParameter? TryCreateKennlinienSicherheitsTrennstationParameter(
        IProdukt produkt,
        Einbauteil einbauteil,
        Teilstrecke? teilstrecke)
    {
        // Consumer segments of a separation station are excluded and fall through to the later
        // builders.
        if(produkt is ISicherheitsTrennstation sicherheitsTrennstation && einbauteil is not TrennstationVerbraucher and not FK5VerbraucherSegment)
        {
            // With a parent separation-station component, the configured pump setting is used.
            // Otherwise a fresh setting is created around the pump looked up by the product's
            // Datanorm link.
            var parentBauteil = einbauteil?.ParentBauteil as ISicherheitsTrennstationBauteil;
            EingestelltesPumpenProdukt? eingestelltesPumpenProdukt;
            if(parentBauteil is not null)
            {
                eingestelltesPumpenProdukt = parentBauteil.Pumpe.Merkmale.EingestelltesPumpenProdukt;
            }
            else
            {
                var pumpe = _deps.TechnischeDatenRepository.GetProdukt<IPhysicalPump>(sicherheitsTrennstation.DatanormLink);
                eingestelltesPumpenProdukt = new EingestelltesPumpenProdukt
                {
                    PhysicalPump = pumpe
                };
            }

            // Null when there is no section; the lambda ignores the section and only converts the
            // target point, with the delivery head in cm turned into a pressure loss.
            var auslegungsBetriebsPunkt4Tsst1Mcp1ComputedPoints = teilstrecke?.Let(
                _ => new BetriebsPunkt(
                    Volumenstrom.FromLtrProH(eingestelltesPumpenProdukt.TargetOperationPoint.VolumenstromInLiterProH),
                    DruckVerlust.FromHeight(Länge.FromCm(eingestelltesPumpenProdukt.TargetOperationPoint.FörderHöheInCm))));

            // The current point is built only when a parent component exists, so a looked-up pump
            // gets none.
            var currentOperationPoint = parentBauteil?.Let(
                _ => new BetriebsPunkt(
                    Volumenstrom.FromLtrProH(eingestelltesPumpenProdukt.CurrentOperationPoint.VolumenstromInLiterProH),
                    DruckVerlust.FromHeight(Länge.FromCm(eingestelltesPumpenProdukt.CurrentOperationPoint.FörderHöheInCm))));

            var curveParameters = new CurveParameters(
                produkt: eingestelltesPumpenProdukt.PhysicalPump!,
                targetOperationPoint: auslegungsBetriebsPunkt4Tsst1Mcp1ComputedPoints,
                actualOperationPoint: currentOperationPoint,
                currentLevelId: eingestelltesPumpenProdukt.PumpLevelId);

            return CreateKennlinienParameter(produkt, curveParameters);
        }

        return null;
    }

    private KennlinienParameter? TryVreateDrosselArmaturAutomatischKennlinienParameter(IProdukt produkt, Einbauteil? einbauteil, Teilstrecke? teilstrecke, BetriebsFall betriebsFall)
    {
        // The point of an automatic throttle fitting is the section's outlet temperature together
        // with the Kv value of the regulating valve; the Kv value is zero when the main component
        // is not an automatic regulating valve.
        if(produkt is IDrosselArmaturAutomatisch autoArmatur)
        {
            DrosselArmaturAutoOperatingPoint? drosselArmaturAutoOperatingPoint = null;
            if(teilstrecke is not null)
            {
                var fluidFallDaten = teilstrecke.GetTeilstreckenDatenDesBetriebsFalls(betriebsFall).TryGetHydraulikDaten()!;
                var regulierVentil = (einbauteil?.HauptBauteil as AutomatischesRegulierVentil)!;
                var eintrittsTemperatur = fluidFallDaten.AusgangsTemperatur!.Value;
                drosselArmaturAutoOperatingPoint = new DrosselArmaturAutoOperatingPoint(eintrittsTemperatur, regulierVentil?.Merkmale.KvWert ?? KvWert.Zero, string.Empty);
            }

            var curveParameters = new CurveParameters(
                produkt: autoArmatur,
                calculatedOperatingPointDrosselArmaturAuto: drosselArmaturAutoOperatingPoint
            );

            return CreateKennlinienParameter(autoArmatur, curveParameters);
        }

        return null;
    }

    /// <summary>
    /// The operating point of a pressure reducer is the section flow of the given case and this
    /// component's pressure loss at that flow.
    /// </summary>
    private KennlinienParameter? TryCreateDruckmindererKennlinienParameter(IProdukt produkt, Einbauteil? einbauteil, Teilstrecke? teilstrecke, BetriebsFall betriebsFall)
    {
        if(produkt is IDruckminderer druckminderer)
        {
            BetriebsPunkt? auslegungsBp = null;
            if(teilstrecke is not null)
            {
                var fallDaten = teilstrecke.GetTeilstreckenDatenDesBetriebsFalls(betriebsFall);
                var fluidFallDaten = fallDaten.TryGetHydraulikDaten()!;
                auslegungsBp = new BetriebsPunkt(fluidFallDaten.Volumenstrom!.Value, fallDaten.BerechneDruckverlust(fluidFallDaten.Fluid, einbauteil, fluidFallDaten.Volumenstrom!.Value));
            }

            var curveParameters = new CurveParameters(
                produkt: druckminderer,
                actualOperationPoint: auslegungsBp
            );

            return CreateKennlinienParameter(druckminderer, curveParameters);
        }

        return null;
    }


    /// <summary>
    /// Derives the draw-off flow from the upper flow at the given flow pressure and caps it at the
    /// flow limiter when one is set. For example, 0.25 l/s computed against a 0.15 l/s limit gives
    /// 0.15 l/s; the comparison is done in l/s.
    /// </summary>
    private static Volumenstrom BerechneVe(Volumenstrom obererDurchfluss, double pFlInHPa,
        Volumenstrom? durchflussMengenBegrenzung)
    {
        var entnahmeVolumenstromAnhandOberenDurchfluss = EntnahmeArmaturKennline.BerechneEntnahmeVolumenstromAnhandOberenDurchfluss(obererDurchfluss, Druck.FromHPa(pFlInHPa));
        if(durchflussMengenBegrenzung != null)
        {
            var hydraulicsDurchflussMengenBegrenzung = durchflussMengenBegrenzung!.Value;

            if(entnahmeVolumenstromAnhandOberenDurchfluss.InLtrProSek > hydraulicsDurchflussMengenBegrenzung.InLtrProSek)
            {
                entnahmeVolumenstromAnhandOberenDurchfluss = hydraulicsDurchflussMengenBegrenzung;
            }
        }

        return entnahmeVolumenstromAnhandOberenDurchfluss;
    }

    /// <summary>
    /// For a manual throttle fitting, the setting string is parsed with the current culture; text
    /// that does not parse yields no point. The setting is treated as continuous and not as an
    /// intermediate step.
    /// </summary>
    protected override VentilBetriebsPunkt? GetVentilBetriebsPunkt(IProdukt produkt, StatischesRegulierVentil regulierVentil, Volumenstrom? auslegungsVolumenstrom)
    {
        if(produkt is IDrosselArmaturManuell)
        {
            if(!double.TryParse(regulierVentil.Merkmale.Einstellwert, out var einstellungsWert))
            {
                return null;
            }

            return new VentilBetriebsPunkt(
                auslegungsVolumenstrom!.Value,
                new VentilEinstellung(einstellungsWert, isZwischenschritt: false, isStufenloseEinstellung: true));
        }

        return base.GetVentilBetriebsPunkt(produkt, regulierVentil, auslegungsVolumenstrom);
    }

    /// <summary>
    /// Shared by all builders. Missing short texts become empty strings, while the product image
    /// and manufacturer logo may be null.
    /// </summary>
    private KennlinienParameter CreateKennlinienParameter(IProdukt produkt, params CurveParameters[] curveParameters)
    {
        var articleTemp = MaterialRepository.TryGetArticle(produkt.DatanormLink.ToArticleLink())!;
        var imageOfProduct = MaterialRepository.TryGetImage(produkt.DatanormLink.ToArticleLink());
        var herstellerImage = ManufacturerRepository.TryGetManufacturer(produkt.DatanormLink.HerstellerId)?.TryGetLogo(ManufacturerRepository);
        return new KennlinienParameter(curveParameters,
            articleTemp.ShortText1 ?? "",
            articleTemp.ShortText2 ?? "",
            imageOfProduct,
            herstellerImage);
    }

    /// <summary>
    /// Overridable hook that supplies the hydraulic result used by
    /// GetDruckverlustBerechnungsmethode.
    /// </summary>
    protected virtual FluidTeilstreckenErgebnis? TryGetFluidTeilstreckenErgebnis(ITeilstreckenDatenDesBetriebsFalls betriebsFallDaten)
    {
        return betriebsFallDaten.TryGetHydraulikDaten();
    }

    private static INennweitenUnabhängigerDruckverlust GetThermoStationDruckverlustBerechnungsmethode(BetriebsFall betriebsFall, IThermoStation thermoStation)
    {
        // The heating case uses the primary heating loss; every other case uses the PWC inlet /
        // PWH outlet loss.
        return betriebsFall is BetriebsFall.Heizung ? thermoStation.DruckverlustHeizungPrimaer : thermoStation.DruckverlustPwcEingangPwhAusgang;
    }

    /// <summary>
    /// Precedence is: softening plant, then any section, then thermo station, fresh-water station,
    /// single resistance at 25 °C, nominal-size-independent loss (not ring fittings), and
    /// nominal-size-dependent loss. Because the section branch comes early, the product-based
    /// branches apply only without a section. Null means no loss function is known.
    /// </summary>
    protected Func<Volumenstrom, DruckVerlust>? GetDruckverlustBerechnungsmethode(IProdukt produkt, Einbauteil? einbauteil, Teilstrecke? teilstrecke, BetriebsFall betriebsFall)
    {
        var basisKomponente = (einbauteil as RohrnetzBauteil)?.HauptBauteil;
        if(basisKomponente is Enthärtungsanlage enthärtungsanlage)
        {
            return volumenstrom => enthärtungsanlage.BerechneDruckverlustOhneVerschnittAbzüge(betriebsFall, volumenstrom);
        }

        if(teilstrecke is not null)
        {
            var ts = teilstrecke;

            var datenDesBetriebsFalls = ts.GetTeilstreckenDatenDesBetriebsFalls(betriebsFall);
            var hydraulikDaten = TryGetFluidTeilstreckenErgebnis(datenDesBetriebsFalls);

            // Case data and hydraulic result are taken once, when the function is created. Without
            // a hydraulic result the function returns zero loss.
            return volumenstrom =>
            {
                if(hydraulikDaten is null)
                    return DruckVerlust.Zero;

                // A multi-zeta component returns the loss of a single piece, so 30 hPa for three
                // pieces gives 10 hPa.
                if(einbauteil is MultiZetaWertBauteil { Menge: > 0 } multiZetaWertBauteil)
                    return datenDesBetriebsFalls.BerechneDruckverlust(hydraulikDaten.Fluid, einbauteil, volumenstrom) / multiZetaWertBauteil.Menge;

                return datenDesBetriebsFalls.BerechneDruckverlust(hydraulikDaten.Fluid, einbauteil, volumenstrom);
            };
        }

        if(produkt is IThermoStation thermoStation)
        {
            return volumenstrom => GetThermoStationDruckverlustBerechnungsmethode(betriebsFall, thermoStation).BerechneDruckverlust(volumenstrom);
        }

        if(produkt is IFrischwasserStation thermoBox)
        {
            return volumenstrom => thermoBox.DruckverlustSekundär.BerechneDruckverlust(volumenstrom);
        }

        var defaultTemperatur = Temperatur.FromGradC(25);

        if(einbauteil is IEinzelWiderstand widerstand)
        {
            if(produkt is IArmatur armatur)
            {
                return volumenstrom => widerstand.BerechneDruckverlust(Wasser.Fluid, volumenstrom, defaultTemperatur, Durchmesser.FromMilliMeter(armatur.Nennweite), Fließrichtung.Auslegungsrichtung);
            }

            // Products that are not fittings have no nominal size, so a 10 mm diameter is used.
            return volumenstrom => widerstand.BerechneDruckverlust(Wasser.Fluid, volumenstrom, defaultTemperatur, Durchmesser.FromMilliMeter(10), Fließrichtung.Auslegungsrichtung);
        }

        if(produkt is INennweitenUnabhängigerDruckverlust nennweitenUnabhängigerDruckverlust and not IRingleitungsArmatur)
        {
            return volumenstrom => nennweitenUnabhängigerDruckverlust.BerechneDruckverlust(volumenstrom);
        }

        if(produkt is INennweitenAbhängigerDruckverlust nennweitenAbhängigerDruckverlust)
        {
            return volumenstrom => nennweitenAbhängigerDruckverlust.BerechneDruckverlust(volumenstrom);
        }

        return null;
    }
}
