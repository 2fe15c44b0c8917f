/*
 * Builds the chart parameters for one installed heating component: it picks a branch by the
 * product type or by the component's main part, derives operating points, a target Kv value and an
 * authority band from the section's design-case flow, and adds one or two curve descriptions.
 * Components that no branch matches are passed to the base factory. After a branch, the article
 * texts, image and manufacturer logo are looked up from the product's Datanorm link and bundled
 * with the curves. The heating option view models are reached through delegates that are invoked
 * at the point of use.
 */
using System;
using System.Collections.Generic;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Kennlinien;
using Talrovel.Core.Hydraulic.UI.Heizung.Extensions;
using Talrovel.Core.Material.Extensions;
using Talrovel.Core.Produktdaten.Ui;
using Talrovel.Material.CharacteristicCurves;
using Talrovel.Material.CharacteristicCurves.Factories;
using Talrovel.Material.CharacteristicCurves.Model;
using Talrovel.Material.CharacteristicCurves.Model.CurveTypes;
using Talrovel.Material.TechnicalData;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Hydraulics;
using Talrovel.Core.Hydraulic.Fluid.Extensions;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.Articles.Contract;
using Talrovel.Material.TechnicalData.HeizungsArmaturen;
using Talrovel.Core.Hydraulic.Bauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einrohr.Verteiler;
using Talrovel.Core.Hydraulic.Heizung.Extensions;
using Talrovel.Core.Hydraulic.Heizung.Contracts;
using Talrovel.Core.Produktdaten.Services;
using Talrovel.Core.Hydraulic.Heizung.Optionen;
using Talrovel.Core.Hydraulic.Model.Extensions;

namespace Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.Kennlinien
{
    /// <summary>
    /// Adds heating-specific branches in front of the base factory's logic; the material and
    /// manufacturer repositories it reads at the end are the ones handed to the base constructor.
    /// </summary>
    public class HeizungsKennlinienParameterFactory : KennlinienParameterFactory
    {
        /// <summary>
        /// Only the volume-flow-regulator branch checks this delegate for null; the
        /// thermostat-valve authority branch invokes it directly.
        /// </summary>
        private readonly Func<HeizungsHydraulischerAbgleichOptionenViewModel> _heizungsHydraulischerAbgleichOptionenFunc;
        /// <summary>
        /// Invoked only on the single-pipe valve path, to read the maximum flow velocity of the
        /// single-pipe network section.
        /// </summary>
        private readonly Func<HeizungsDimensionierungsOptionenViewModel> _heizungsDimensionierungsOptionenViewModelFunc;

        /// <summary>
        /// Splits the dependency bundle: the repositories go to the base class and the two option
        /// delegates are kept here.
        /// </summary>
        public HeizungsKennlinienParameterFactory(HeizungsKennlinienDependencies deps)
            : base(deps.MaterialRepository, deps.ManufacturerRepository)
        {
            _heizungsHydraulischerAbgleichOptionenFunc = deps.HeizungsHydraulischerAbgleichOptionenFunc;
            _heizungsDimensionierungsOptionenViewModelFunc = deps.HeizungsDimensionierungsOptionenViewModelFunc;
        }

        /// <summary>
        /// The incoming betriebsFall is not used as given: it is replaced below by the section's
        /// design case, and dependencies is only forwarded to the base fallback.
        /// </summary>
        public override KennlinienParameter TryCreateParameter(IProdukt produkt, Einbauteil einbauteil, IFließweg fließweg, Teilstrecke teilstrecke, BetriebsFall betriebsFall, bool forReport, IKennlinienDependencies dependencies)
        {
            // These locals stay null unless a branch sets them, and they are passed to the curve
            // constructors as they stand.
            VentilBetriebsPunkt operatingPoint = null;
            BetriebsPunkt? autoOperatingPoint = null;

            KvWert? sollKvWert = null;

            var curveParameters = new List<CurveParameters>();
            // Every branch, including the base fallback, works with the design case of the
            // section. Because the section is dereferenced here, it must not be null.
            betriebsFall = teilstrecke.AuslegungsFall.BetriebsFall;

            // This is null when the section has no hydraulic data for the case. The
            // regulating-valve and single-pipe branches check for that, while the other branches
            // read .Value directly.
            var massenstrom = teilstrecke.GetTeilstreckenDatenDesBetriebsFalls(betriebsFall)
                .TryGetHydraulikDaten()?.Volumenstrom;

            // The installed part must be a RohrnetzBauteil. Every branch after the first is chosen
            // by its main component, not by the product.
            var hauptBauteil = ((RohrnetzBauteil) einbauteil).HauptBauteil;

            // This first test goes by the product, so a volume-flow-regulator product takes this
            // path whatever the main component is.
            if (produkt is IVolumenstromReglerBase volumenstromRegler)
            {
                var statischesRegelvertil = einbauteil as VolumenstromReglerBase;
                double? regelDifferenzTyp = null;

                // The regulation difference comes from the combined thermostat fitting's features
                // if present. Otherwise it defaults to 2, which is replaced by the option value
                // when the delegate exists. For example, a plain regulator with no delegate ends
                // up with 2.
                if (volumenstromRegler.HatRegelDifferenz())
                {
                    var thermostatKombiArmatur = einbauteil as ThermostatventilMitVolumenstromRegler;
                    if (thermostatKombiArmatur != null)
                    {
                        regelDifferenzTyp = thermostatKombiArmatur.Merkmale.RegelDifferenz;
                    }

                    if (regelDifferenzTyp == null)
                    {
                        regelDifferenzTyp = 2;
                        if (_heizungsHydraulischerAbgleichOptionenFunc != null)
                            regelDifferenzTyp = _heizungsHydraulischerAbgleichOptionenFunc().RegelDifferenz;
                    }
                }

                // The curve type stays null when the product has no regulation difference.
                Enum curveTypeRegelventil = null;
                if (regelDifferenzTyp != null)
                    curveTypeRegelventil =
                        CharacteristicCurveFactory.TryGetCurveTypeFromRegelDifferenz(regelDifferenzTyp.Value);

                // The target Kv value and both operating points are set only when the installed
                // part is itself a VolumenstromReglerBase.
                sollKvWert = statischesRegelvertil?.KvSollWert;

                if (statischesRegelvertil != null)
                {
                    operatingPoint = new VentilBetriebsPunkt(massenstrom.Value, statischesRegelvertil.VentilEinstellung);

                    // The automatic point pairs the design flow with the pressure loss the
                    // regulator computes at zero flow.
                    autoOperatingPoint = new BetriebsPunkt(massenstrom.Value,
                        statischesRegelvertil.BerechneDruckverlust(Volumenstrom.Zero));
                }

                curveParameters.Add(
                    new CurveParameters(produkt, EinstellbaresVentilCurveType.VolumeFlowCurve, (Enum) curveTypeRegelventil,
                        GetLowFlowRate(betriebsFall), null, autoOperatingPoint, operatingPoint, null, null,
                        null, null, null, null, kvSoll: sollKvWert));
            }
            else if (hauptBauteil is StatischesThermostatventil thermostatventil)
            {
                // This branch reads RegelDifferenz.Value, so the thermostatic valve must carry a
                // regulation difference.
                operatingPoint = new VentilBetriebsPunkt(massenstrom.Value, thermostatventil.VentilEinstellung);

                var regelDifferenzTyp = thermostatventil.RegelDifferenz;

                var curveTypeRegelventil =
                    CharacteristicCurveFactory.TryGetCurveTypeFromRegelDifferenz(regelDifferenzTyp.Value);

                AutoritätsBand autoritätsBand= null;
                // The authority band is built only for parts with valve authority. Thermostatic
                // valves use the thermostat minimum and maximum, other parts the riser-fitting
                // limits, and each limit is turned into a Kv value from the actual total authority
                // pressure loss and the design flow.
                if (einbauteil is IVentilMitAutorität ventilMitAutorität)
                {
                    var autoritätMin = einbauteil is IThermostatventil
                        ? _heizungsHydraulischerAbgleichOptionenFunc()
                            .ThermostatVentilautoritätMin
                        : _heizungsHydraulischerAbgleichOptionenFunc()
                            .StrangarmarturenVentilautoritätMin;
                    var autoritätMax= einbauteil is IThermostatventil
                        ? _heizungsHydraulischerAbgleichOptionenFunc()
                            .ThermostatVentilautoritätMax
                        : _heizungsHydraulischerAbgleichOptionenFunc()
                            .StrangarmarturenVentilautoritätMax;
                    var autoritätsGesamtDruckVerlust = ventilMitAutorität.VentilautoritätsGesamtDruckVerlustIst.Value;

                    var kvWertMin = HydraulicCalculator.BerechneKvWertFürVentilAutorität(autoritätMin, autoritätsGesamtDruckVerlust, massenstrom.Value);
                    var kvWertMax = HydraulicCalculator.BerechneKvWertFürVentilAutorität(autoritätMax, autoritätsGesamtDruckVerlust, massenstrom.Value);

                    autoritätsBand = new AutoritätsBand(autoritätMin, autoritätMax, kvWertMin, kvWertMax);

                    // On this path the target Kv value is set only inside the authority block, so
                    // it stays null for parts without authority.
                    sollKvWert = thermostatventil.KvSollWert;
                    sollKvWert = sollKvWert.Value;
                }
                // The pressure-loss curve carries neither the target Kv value nor the band; these
                // appear only on the Kv curve below.
                curveParameters.Add(
                    new CurveParameters(produkt, EinstellbaresVentilCurveType.DruckverlustCurve, curveTypeRegelventil,
                        GetLowFlowRate(betriebsFall), null, autoOperatingPoint, operatingPoint, null,
                        null, Druck.Zero, null, null, null, null));

                // Reports get only the pressure-loss curve, while the interactive view also gets
                // the Kv curve with the target and the band.
                if (!forReport)

                    curveParameters.Add(
                        new CurveParameters(produkt, EinstellbaresVentilCurveType.KvWertCurve,
                            curveTypeRegelventil, GetLowFlowRate(betriebsFall),
                            null, autoOperatingPoint, operatingPoint, null, null, Druck.Zero, null,
                            null, null, null, kvSoll: sollKvWert, autoritätsBand: autoritätsBand));
            }
            else if (hauptBauteil is DifferenzdruckRegler differenzdruckRegler)
            {
                // The setting is computed by the regulator itself. The point uses zero flow, and
                // the literal true takes the place of the low-flow argument that the other
                // branches pass.
                VentilEinstellung ventilEinstellung = null;
                if (teilstrecke != null)
                    ventilEinstellung = differenzdruckRegler.BerechneDifferenzdruckVentileinstellung();

                operatingPoint = new VentilBetriebsPunkt(Volumenstrom.Zero, ventilEinstellung);
                curveParameters.Add(
                    new CurveParameters(produkt, null, null, true,
                        null, null, operatingPoint, null, null,
                        Druck.Zero, null, null, null, null, kvSoll: sollKvWert));
            }
            else if (hauptBauteil is StatischesHeizungsRegulierVentil statischesHeizungsRegulierVentil)
            {
                // A missing flow gives neither a manual nor an automatic point on this path, so
                // the curves are drawn without them.
                operatingPoint = massenstrom == null
                    ? null
                    : new VentilBetriebsPunkt(massenstrom.Value,
                        statischesHeizungsRegulierVentil.VentilEinstellung);


                // A missing flow gives neither a manual nor an automatic point.
                autoOperatingPoint = massenstrom == null
                    ? null
                    : new BetriebsPunkt(massenstrom.Value,
                        statischesHeizungsRegulierVentil.BerechneDruckverlust(massenstrom.Value));
                sollKvWert = statischesHeizungsRegulierVentil.KvSollWert;

                curveParameters.Add(
                    new CurveParameters(produkt, EinstellbaresVentilCurveType.DruckverlustCurve, null,
                        GetLowFlowRate(betriebsFall), null, autoOperatingPoint, operatingPoint, null, null,
                        Druck.Zero, null, null, null, null));

                if (!forReport)
                    curveParameters.Add(
                        new CurveParameters(produkt, EinstellbaresVentilCurveType.KvWertCurve, null,
                            GetLowFlowRate(betriebsFall),
                            null, autoOperatingPoint, operatingPoint, null, null, Druck.Zero, null,
                            null, null, null, kvSoll: sollKvWert));
            }
            else if (hauptBauteil is EinrohrVentil einrohrVentil)
            {
                // The segment that leaves the supply side uses the radiator-pass Kv source, and
                // every other segment uses the general one.
                var kvWert = einbauteil == einrohrVentil.VorlaufAusgangsSegment
                    ? einrohrVentil.GetKvWertHzkPass
                    : einrohrVentil.GetKvWert;

                // The provider wraps the product cast to IEinrohrSpezialVentil, which is null for
                // other products, together with the chosen Kv source. It also replaces the product
                // as the curve source.
                var einrohrSpezialventilProvider =
                    new EinrohrSpezialVentilProvider(produkt as IEinrohrSpezialVentil, kvWert);

                autoOperatingPoint = massenstrom == null
                    ? null
                    : new BetriebsPunkt(massenstrom.Value,
                        einrohrSpezialventilProvider.BerechneDruckverlust(massenstrom.Value));

                // The single-pipe chart is capped by the maximum flow velocity
                // set for the single-pipe network section; sollKvWert is always null on this path.
                curveParameters.Add(
                    new CurveParameters(einrohrSpezialventilProvider,
                        null, null, GetLowFlowRate(betriebsFall),
                        null, autoOperatingPoint, null, null,
                        null, Druck.Zero, null, null, null, null, kvSoll: sollKvWert,
                        maximaleStrömungsGeschwindigkeit: _heizungsDimensionierungsOptionenViewModelFunc.Invoke()
                            .GetNetzabschnittOptionen(HeizungsNetzabschnitt.Einrohr).MaxFließgeschwindigkeit));
            }
            else
            {
                // The fallback receives the design case set above, not the caller's original
                // betriebsFall.
                return base.TryCreateParameter(produkt, einbauteil, fließweg, teilstrecke, betriebsFall, forReport,
                    dependencies);
            }

            // The article, image and logo all come from the same Datanorm link, and the two short
            // texts fall back to empty strings.
            var article = MaterialRepository.TryGetArticle(produkt.DatanormLink.ToArticleLink());
            var image = MaterialRepository.TryGetImage(produkt.DatanormLink.ToArticleLink());

            // The logo is null when no manufacturer is found for the manufacturer id.
            var manufacturerLogo = ManufacturerRepository
                .TryGetManufacturer(produkt.DatanormLink.HerstellerId)?.TryGetLogo(ManufacturerRepository);
            return new KennlinienParameter(curveParameters, article.ShortText1 ?? "",
                article.ShortText2 ?? "", image, manufacturerLogo);
        }
    }
}
