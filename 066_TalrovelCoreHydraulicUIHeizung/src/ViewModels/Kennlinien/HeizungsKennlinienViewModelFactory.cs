/*
 * Picks and builds the characteristic-curve view model for a heating component.
 * CreateKennlinienViewmodel looks at the installed part's main component and at the product, then
 * hands off to one of the private builders (expansion vessel, kv-adjustable valve, safety valve)
 * or to the fluid base factory for everything else. The valve builder takes the operating-case
 * flow from the pipe section, reads balancing limits through an injected delegate, and derives a
 * kv range from the valve-authority limits before it constructs the curve view model. Axis labels
 * are passed by ref so a valve builder can replace the default flow and pressure-loss labels.
 * GetMaxVolumenstromFürKennlinie changes the x-axis extent for thermo stations.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Hydraulics;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Core.Hydraulic.Heizung.Bauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Extensions;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher.Heizflächen;
using Talrovel.Core.Hydraulic.Heizung.Ergebnisse;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Kennlinien;
using Talrovel.Core.Hydraulic.UI.Fluid.ViewModels.Kennlinien;
using Talrovel.Core.Hydraulic.UI.Heizung.Extensions;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.Produktdaten.Ui.ViewModels;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.HeizungsArmaturen;
using Talrovel.Material.TechnicalData.TrinkwasserErwärmer;
using System;

namespace Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.Kennlinien
{
    /// <summary>
    /// Heating-specific specialisation of the fluid curve factory; products without a
    /// heating-specific curve fall through to the base implementation.
    /// </summary>
    public class HeizungsKennlinienViewModelFactory : FluidKennlinienViewModelFactory
    {
        /// <summary>
        /// Same repository the base receives; kept here for the private builders, which pass it
        /// into the view models they construct.
        /// </summary>
        private readonly IMaterialRepository _datanormRepository;
        /// <summary>
        /// Invoked once per authority-limit read, so a valve build with authority calls it twice,
        /// once for the minimum and once for the maximum.
        /// </summary>
        private readonly Func<HeizungsHydraulischerAbgleichOptionenViewModel> _heizungsHydraulischerAbgleichOptionenFunc;
        public HeizungsKennlinienViewModelFactory(HeizungsKennlinienDependencies deps) : base(deps.MaterialRepository)
        {
            _datanormRepository = deps.MaterialRepository;
            _heizungsHydraulischerAbgleichOptionenFunc = deps.HeizungsHydraulischerAbgleichOptionenFunc;
        }

        /// <summary>
        /// Returns null when the main component is underfloor heating, when an expansion vessel has
        /// no product, or when a valve builder gets a null product, so callers must handle a null
        /// result.
        /// </summary>
        public override KennlinienViewModel CreateKennlinienViewmodel(IProdukt produkt, Einbauteil einbauteil, IFließweg fließweg, Teilstrecke teilstrecke, BetriebsFall betriebsFall, Func<Volumenstrom, double> volumenstromFunc, UngünstigsterFließwegGetter ungünstigsterFließwegGetter, PwcStrömungsteilerAnalyseResultGetter pwcStrömungsteilerAnalyseResultGetter, bool showDashboardButton)
        {
            KennlinienViewModel viewmodel = null;
            // Default labels in the globally configured flow and pressure-loss units; the valve
            // builders overwrite both through ref.
            string xachsenBeschriftung = string.Format(Properties.Resources.Kennlinie_Volumenstrom_in, VolumenstromLhGlobalizer.Global.Unit);
            string yachsenBeschriftung = string.Format(Properties.Resources.Kennlinie_Druckverlust_in, DruckverlustHPaGlobalizer.Global.Unit);
            // Underfloor heating gets no curve: the result stays null and the representative check
            // below is skipped as well.
            if (einbauteil?.HauptBauteil is not FußbodenHeizung)
            {
                if (einbauteil?.HauptBauteil is HeizungsMembranAusdehnungsGefäß ausdehnungsGefäß)
                {
                    // Without a product the vessel yields null rather than a not-available
                    // placeholder, unlike the safety valve branch.
                    if (ausdehnungsGefäß.Produkt != null)
                    {
                        // VorDruck goes into the minimum-operating-pressure parameter, and
                        // SicherheitsVentilAnsprechDruck.Value requires that pressure to be set
                        // whenever a product exists.
                        viewmodel = CreateMagKennlinienViewModel(ausdehnungsGefäß.StatischerDruck, ausdehnungsGefäß.VorDruck,
                            ausdehnungsGefäß.MaximalFüllDruck, ausdehnungsGefäß.MindestFüllDruck, ausdehnungsGefäß.EndDruck,
                            ausdehnungsGefäß.SicherheitsVentilAnsprechDruck.Value, ausdehnungsGefäß.Produkt);
                    }
                }
                else
                {
                    // The product type is tested before the main component, so any kv-adjustable
                    // product takes this branch; the heating-valve view of the installed part is
                    // passed only when the part itself implements that interface, otherwise null.
                    if (produkt is IAufKvWertEinstellbaresVentil aufKvWertEinstellbaresVentil)
                    {
                        var aufKvWertEinstellbaresVentilDruckVerlust = CreateAufKvWertEinstellbaresVentilViewModel(aufKvWertEinstellbaresVentil, einbauteil, teilstrecke, betriebsFall, ref xachsenBeschriftung, ref yachsenBeschriftung, einbauteil as IAufKvWertEinstellbaresHeizungsVentil);
                        viewmodel = aufKvWertEinstellbaresVentilDruckVerlust;
                    }
                    else if (einbauteil?.HauptBauteil is VentilHeizkörper heizkörper)
                    {
                        // For a valve radiator the curve belongs to its thermostatic valve, which
                        // serves as product source, installed part and heating valve at once.
                        var ventil = heizkörper.Thermostatventil;
                        viewmodel = CreateAufKvWertEinstellbaresVentilViewModel(ventil.Produkt, ventil, teilstrecke, betriebsFall, ref xachsenBeschriftung, ref yachsenBeschriftung, ventil);
                    }
                    else if (einbauteil?.HauptBauteil is HeizungsSicherheitsVentil s)
                    {
                        if (s.Produkt == null)
                        {
                            viewmodel = new KennlinieNichtVerfügbarViewModel(MaterialRepository, Properties.Resources.Kennlinie_kein_Produkt);
                        }
                        else
                        {
                            viewmodel = CreateSicherheitsVentilViewModel(s);
                        }
                    }
                    else
                    {
                        // Fallback to the fluid base curve, with the flow converted to L/h for the
                        // x values.
                        viewmodel = base.CreateKennlinienViewmodel(produkt, einbauteil, teilstrecke, betriebsFall,
                            (Volumenstrom v) => v.GetGlobalValueInLh(), xachsenBeschriftung, yachsenBeschriftung, VolumenstromLhGlobalizer.Global.Unit, DruckverlustHPaGlobalizer.Global.Unit);
                    }
                }
            }

            if (viewmodel != null)
            {
                // A curve tied to a pipe section is shown only for the part that represents its
                // main component; otherwise any curve built above is replaced by a not-available
                // placeholder. Without a section the check is skipped.
                if(teilstrecke != null && !einbauteil.IstRepräsentantVonHauptBauteil())
                {
                    viewmodel = new KennlinieNichtVerfügbarViewModel(MaterialRepository, KennlinieNichtVerfügbarViewModel.NichtVerfügbarWeilNichtRepräsentant);
                }
            }

            return viewmodel;
        }

        /// <summary>
        /// The same two resource strings serve both as the axis labels and as the two remaining
        /// text arguments.
        /// </summary>
        private KennlinienViewModel CreateSicherheitsVentilViewModel(HeizungsSicherheitsVentil sicherheitsVentil)
        {
            var viewmodel = new HeizungsSicherheitsVentilKennlinienViewModel(
                sicherheitsVentil.Produkt, _datanormRepository, Properties.Resources.Kennlinie_Sicherheitsventil_Einstellwert_Ansprechdruck,
                Properties.Resources.Kennlinie_Sicherheitsventil_Kesselleistung, Properties.Resources.Kennlinie_Sicherheitsventil_Einstellwert_Ansprechdruck, Properties.Resources.Kennlinie_Sicherheitsventil_Kesselleistung);
            return viewmodel;
        }

        /// <summary>
        /// The pressure axis label uses the global pressure-loss unit, and the second label slot is
        /// left null.
        /// </summary>
        private KennlinienViewModel CreateMagKennlinienViewModel(Druck? statischerDruck, Druck? mindestBetriebsDruck, Druck? maximalFüllDruck, Druck? minimalFüllDruck, Druck? endDruck, Druck? sicherheitsVentilAnsprechDruck, IProdukt produkt)
        {
            var viewmodel = new MagKennlinienViewModel(
                statischerDruck, mindestBetriebsDruck, maximalFüllDruck, minimalFüllDruck, endDruck, sicherheitsVentilAnsprechDruck, produkt,
                _datanormRepository, string.Format(Properties.Resources.Kennlinie_MAG_Druck_in, DruckverlustHPaGlobalizer.Global.Unit)
                , null, 
                string.Format(Properties.Resources.Kennlinie_MAG_Drücke_in, DruckverlustHPaGlobalizer.Global.Unit), Properties.Resources.Kennlinie_MAG_Drücke_im_System);
            return viewmodel;
        }

        /// <summary>
        /// Returns null for a null product before touching the ref labels, so the caller keeps its
        /// defaults in that case; otherwise the labels become setting value against kv value.
        /// </summary>
        private KennlinienViewModel CreateAufKvWertEinstellbaresVentilViewModel(IAufKvWertEinstellbaresVentil produkt, Einbauteil einbauteil, Teilstrecke teilstrecke, BetriebsFall betriebsFall, ref string xAchsenbeschriftung, ref string yAchsenbeschriftung, IAufKvWertEinstellbaresHeizungsVentil? einstellbaresHeizungsVentil = null)
        {
            if (produkt == null)
            {
                return null;
            }
            xAchsenbeschriftung = Properties.Resources.Kennlinie_Einstellwert;
            yAchsenbeschriftung = string.Format(Properties.Resources.Kennlinie_kV_Wert_In, KvWertM3HGlobalizer.Global.Unit);
            // Null when no section is given; otherwise the heating flow of the requested operating
            // case.
            Volumenstrom? volumenstrom = teilstrecke?.GetTeilstreckenDatenDesBetriebsFalls(betriebsFall).GetHeizungsDaten().Volumenstrom;
            
            VentilEinstellung ventilEinstellung = null;
            Volumenstrom? volumenstromDesAktuellenBetriebsfalls = null;
            KvWert? vorhandenerKvIstWert = null;
            Verhältnis? thermostatIstVentilautoritätMin = null;
            Verhältnis? thermostatIstVentilautoritätMax = null;
            double? ventilautoritätIst = null;
            KvWert? minKv = null;
            KvWert? maxKv = null;
            // All operating-point data (setting, flow, actual kv, authority limits and the derived
            // kv range) stays null unless a section and a heating-valve view both exist and an
            // actual kv is set. The curve then shows only the product characteristic.
            if (teilstrecke != null && einstellbaresHeizungsVentil != null)
            {
                if ((einstellbaresHeizungsVentil.KvIstWert) != null)
                {
                    ventilEinstellung = einstellbaresHeizungsVentil.TryGetVentilEinstellung();
                    volumenstromDesAktuellenBetriebsfalls = volumenstrom.Value;
                    KvWert? aktuellerKvIstWert = einstellbaresHeizungsVentil.KvIstWert;
                    vorhandenerKvIstWert = aktuellerKvIstWert;

                    // Authority limits come from the balancing options: thermostatic-valve limits
                    // for thermostatic valves, and riser-valve limits for every other valve with
                    // authority.
                    if (einbauteil is IVentilMitAutorität ventil)
                    {
                        thermostatIstVentilautoritätMin = einbauteil is IThermostatventil ? _heizungsHydraulischerAbgleichOptionenFunc().ThermostatVentilautoritätMin : _heizungsHydraulischerAbgleichOptionenFunc().StrangarmarturenVentilautoritätMin;
                        thermostatIstVentilautoritätMax = einbauteil is IThermostatventil ? _heizungsHydraulischerAbgleichOptionenFunc().ThermostatVentilautoritätMax : _heizungsHydraulischerAbgleichOptionenFunc().StrangarmarturenVentilautoritätMax;
                        ventilautoritätIst = ventil.Ventilautorität.Value.InProzent;
                        
                        DruckVerlust gesamtDruckVerlust = ventil.VentilautoritätsGesamtDruckVerlustIst.Value;

                        // The kv range is derived from the authority limits together with the
                        // current total pressure loss and flow; minKv uses the minimum limit and
                        // maxKv the maximum limit.
                        minKv = HydraulicCalculator.BerechneKvWertFürVentilAutorität(thermostatIstVentilautoritätMin.Value, gesamtDruckVerlust, volumenstromDesAktuellenBetriebsfalls.Value);
                        maxKv = HydraulicCalculator.BerechneKvWertFürVentilAutorität(thermostatIstVentilautoritätMax.Value, gesamtDruckVerlust, volumenstromDesAktuellenBetriebsfalls.Value);
                    }
                }
            }

            double? maxDifferenzDruck = null;

            // Differential-pressure limit: the part's own control difference when it exposes one,
            // otherwise a fixed 2; it stays null when the product has no control difference.
            if (produkt.HatRegelDifferenz())
            {
                if (einbauteil is IBauteilMitRegelDifferenz bauteilMitRegelDifferenz)
                {
                    maxDifferenzDruck = bauteilMitRegelDifferenz.RegelDifferenz;
                }
                else
                {
                    maxDifferenzDruck = 2;
                }
            }

            // The constructor takes the maximum authority and maximum kv before the minimum ones,
            // the reverse of the order in which they are computed above.
            var viewmodel = new DruckverlustKennlinieFürAufKvWertEinstellbaresVentilViewModel(
                produkt, einstellbaresHeizungsVentil?.KvSollWert, _datanormRepository, thermostatIstVentilautoritätMax, thermostatIstVentilautoritätMin,
                maxKv, minKv, ventilautoritätIst, ventilEinstellung, volumenstromDesAktuellenBetriebsfalls, vorhandenerKvIstWert
                , xAchsenbeschriftung, yAchsenbeschriftung, string.Empty, KvWertM3HGlobalizer.Global.Unit, maxDifferenzDruck
                );
            return viewmodel;
        }

        /// <summary>
        /// Same pattern for a differential pressure regulator: null for a null product, labels
        /// become setting value against differential pressure, and setting and authority are filled
        /// only when a section, a regulator and an actual kv are all present.
        /// </summary>
        private KennlinienViewModel CreateDifferenzDruckreglerViewModel(IDifferenzDruckRegler produkt, Teilstrecke teilstrecke, BetriebsFall betriebsFall, ref string xAchsenbeschriftung, ref string yAchsenbeschriftung, DifferenzdruckRegler? differenzdruckRegler = null)
        {
            if (produkt == null)
            {
                return null;
            }
            xAchsenbeschriftung = Properties.Resources.Kennlinie_Einstellwert;
            yAchsenbeschriftung = string.Format(Properties.Resources.Kennlinie_Differenzdruck_in, DruckverlustHPaGlobalizer.Global.Unit);
            Volumenstrom? volumenstrom = teilstrecke?.GetTeilstreckenDatenDesBetriebsFalls(betriebsFall).GetHeizungsDaten().Volumenstrom;

            VentilEinstellung ventilEinstellung = null;
            double? vorhandeneVentilatorität = null;

            if (teilstrecke != null && differenzdruckRegler != null)
            {
                if ((differenzdruckRegler.KvIstWert) != null)
                {
                    ventilEinstellung = differenzdruckRegler.BerechneDifferenzdruckVentileinstellung();
                    vorhandeneVentilatorität = differenzdruckRegler.Ventilautorität?.InProzent;
                }
            }

            double? maxDifferenzDruck = null;

            if (!produkt.HatRegelDifferenz())
            {
                maxDifferenzDruck = null;
            }
            else
            {
                // Same rule as for the kv valve, but tested on the regulator rather than the
                // installed part; with a null regulator the fixed 2 applies.
                maxDifferenzDruck = differenzdruckRegler is IBauteilMitRegelDifferenz bauteilMitRegelDifferenz ? bauteilMitRegelDifferenz.RegelDifferenz : 2;
            }

            // The value shown on the curve is the regulator's actual differential pressure, null
            // without a regulator.
            var viewmodel = new DruckverlustKennlinieFürAufDruckDifferenzEinstellbaresVentilViewModel(
                produkt, differenzdruckRegler?.DifferenzDruckIstWert, _datanormRepository, vorhandeneVentilatorität, ventilEinstellung, null
                , xAchsenbeschriftung, yAchsenbeschriftung, string.Empty, DruckverlustHPaGlobalizer.Global.Unit, maxDifferenzDruck
                );
            return viewmodel;
        }

        /// <summary>
        /// Without an operating-point flow, a thermo station bounds the x axis by the maximum of
        /// its heating curve. Every other case, including a thermo station with a known flow,
        /// defers to the base.
        /// </summary>
        protected override Volumenstrom GetMaxVolumenstromFürKennlinie(IProdukt produkt, Volumenstrom? betriebspunktVolumenstrom, Einbauteil einbauteil)
        {
            if (betriebspunktVolumenstrom == null)
            {
                if (produkt is IThermoStation thermostation)
                {
                    return thermostation.KennlinieHeizung.XMax;
                }
            }
            return base.GetMaxVolumenstromFürKennlinie(produkt, betriebspunktVolumenstrom, einbauteil);
        }
    }
}
