/*
 * Chooses the characteristic-curve view model for a drinking-water component.
 * CreateKennlinienViewmodel first builds axis labels and units from the operating case. It then
 * tries the specialised models for throttle valves, pressure reducers and draw-off fittings, and
 * falls back to the base class overload, which gets a softening plant's water demand as an upper
 * limit. A ring-line fitting on a segment that still has no model gets a "not available"
 * placeholder. The overrides set the flow range for thermo and fresh-water stations and give
 * softening plants their own pressure-loss function, leaving every other product to the base
 * class.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Kennlinien;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Fluid.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Fluid.Extensions;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Kennlinien;
using Talrovel.Core.Hydraulic.UI.Fluid.ViewModels.Kennlinien;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.Properties;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Apparate;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Ventile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.HeizungsArmaturen;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;
using Talrovel.Material.TechnicalData.TrinkwasserErwärmer;
using Talrovel.Core.Produktdaten.Ui.ViewModels;
using System;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.Kennlinien
{
    public class TrinkwasserKennlinienViewModelFactory : FluidKennlinienViewModelFactory
    {
        /// <summary>
        /// Only the material repository and the norm flow-rate repository from the dependencies are
        /// passed on to the base class.
        /// </summary>
        public TrinkwasserKennlinienViewModelFactory(TrinkwasserKennlinienDependencies deps)
            : base(deps.MaterialRepository, deps.NormVolumenstromRepository)
        {
        }

        /// <summary>
        /// Each step only runs while viewModel is still null, so the first match wins. If no step
        /// produces a model, the method returns null.
        /// </summary>
        public override KennlinienViewModel CreateKennlinienViewmodel(
            IProdukt produkt, 
            Einbauteil einbauteil, 
            IFließweg fließweg, 
            Teilstrecken.Teilstrecke teilstrecke, 
            Teilstrecken.BetriebsFall betriebsFall,
            Func<Volumenstrom, double> volumenstromFunc, 
            UngünstigsterFließwegGetter ungünstigsterFließwegGetter,
            PwcStrömungsteilerAnalyseResultGetter pwcStrömungsteilerAnalyseResultGetter,
            bool showDashboardButton)
        {
            // The two circulation cases PwhZirkulation and PwcZirkulation label the flow
            // axis in l/h, and every other operating case uses l/s. Keep this condition in step
            // with the unit string below.
            string anzeigeVolumenstromInMlPerh =
                betriebsFall == Teilstrecken.BetriebsFall.PwhZirkulation || betriebsFall == Teilstrecken.BetriebsFall.PwcZirkulation ? 
                    $"{Resources.Kennlinie_Volumenstrom_in}{VolumenstromLhGlobalizer.Global.Unit}" : 
                    $"{Resources.Kennlinie_Volumenstrom_in}{VolumenstromLsGlobalizer.Global.Unit}";

            // The unit alone is used for tooltips and must follow the same circulation condition
            // as the axis label above.
            string anzeigeEinheitVolumenstromInMlPerh =
                betriebsFall == Teilstrecken.BetriebsFall.PwhZirkulation || betriebsFall == Teilstrecken.BetriebsFall.PwcZirkulation ? 
                    VolumenstromLhGlobalizer.Global.Unit : 
                    VolumenstromLsGlobalizer.Global.Unit;

            // The pressure axis uses the hPa globalizer in every operating case.
            string anzeigeDruckverlustInPa = $"{Resources.Kennlinie_Druckverlust_in}{DruckHPaGlobalizer.Global.Unit}";
            string anzeigeEinheitDruckverlustInPa = DruckHPaGlobalizer.Global.Unit;

            var viewModel = TryCreateTrinkwasserKennlinienViewModel(
                produkt,
                einbauteil,
                fließweg,
                ungünstigsterFließwegGetter,
                pwcStrömungsteilerAnalyseResultGetter,
                teilstrecke,
                betriebsFall,
                volumenstromFunc,
                anzeigeVolumenstromInMlPerh,
                anzeigeDruckverlustInPa,
                anzeigeEinheitVolumenstromInMlPerh,
                anzeigeEinheitDruckverlustInPa,
                showDashboardButton);

            // The base class overload is reached only when the product matched none of the
            // specialised types or produced no model there.
            if (viewModel == null)
            {
                Volumenstrom? produktspezifischerMaximalerGrenzwert = null;
                // With a null einbauteil or a main component that is not an Enthärtungsanlage, no
                // product-specific flow limit is passed.
                if (einbauteil?.HauptBauteil is Enthärtungsanlage enthärtungsanlage)
                {
                    produktspezifischerMaximalerGrenzwert = enthärtungsanlage.Wasserbedarf;
                }
                
                viewModel = CreateKennlinienViewmodel(
                    produkt,
                    einbauteil,
                    teilstrecke,
                    betriebsFall,
                    volumenstromFunc,
                    anzeigeVolumenstromInMlPerh,
                    anzeigeDruckverlustInPa,
                    anzeigeEinheitVolumenstromInMlPerh,
                    anzeigeEinheitDruckverlustInPa,
                    produktspezifischerMaximalerGrenzwert);
            }

            // This runs only when both attempts returned null, so a ring-line fitting with a
            // working curve keeps it.
            if (viewModel == null && produkt is IRingleitungsArmatur && teilstrecke != null)
            {
                viewModel = new KennlinieNichtVerfügbarViewModel(base.MaterialRepository, KennlinieNichtVerfügbarViewModel.NichtVerfügbarWeilNichtRepräsentant);
            }

            return viewModel;
        }

        /// <summary>
        /// Returns null for products that are none of the handled types. The label parameters are
        /// overwritten locally for valve curves, and the caller's strings are unaffected.
        /// </summary>
        private KennlinienViewModel TryCreateTrinkwasserKennlinienViewModel(
            IProdukt produkt,
            Einbauteil einbauteil,
            IFließweg fließweg, 
            UngünstigsterFließwegGetter ungünstigsterFließwegGetter,
            PwcStrömungsteilerAnalyseResultGetter pwcStrömungsteilerAnalyseResultGetter, 
            Teilstrecken.Teilstrecke teilstrecke,
            Teilstrecken.BetriebsFall betriebsFall, 
            Func<Volumenstrom, double> volumenstromFunc,
            string xAchsenbeschriftung, 
            string yAchsenbeschriftung, 
            string xAchsenToolTipEinheit,
            string yAchsenToolTipEinheit,
            bool showDashboardButton)
        {
            KennlinienViewModel viewModel = null;

            if (produkt is IDrosselArmatur || produkt is IDruckminderer)
            {
                // Without a segment the flow rate is null, and the curve is then drawn without an
                // operating point.
                Volumenstrom? volumenstrom = teilstrecke?.GetTeilstreckenDatenDesBetriebsFalls(betriebsFall).TryGetHydraulikDaten()
                    .Volumenstrom;
                DruckVerlust? druckverlust = null;
                // The function is obtained even without a segment, because only its result at the
                // operating flow needs a segment.
                Func<Volumenstrom, DruckVerlust> druckverlustBerechnungsmethode = GetDruckverlustBerechnungsmethode(produkt, einbauteil, teilstrecke, betriebsFall);
                
                if (teilstrecke != null)
                {
                    // The .Value requires a segment to carry a flow rate for this operating case,
                    // otherwise Nullable throws InvalidOperationException.
                    druckverlust = druckverlustBerechnungsmethode(volumenstrom.Value);
                }

                if (produkt is IDruckminderer druckminderer)
                {
                    // The nominal size stays null for a product that is not an IArmatur.
                    int? nennweite = (produkt as IArmatur)?.Nennweite;

                    // The operating point pairs the converted flow with the installation's loss.
                    // When the flow is null, druckverlust is also null, and the pair must stay
                    // null to avoid reading it.
                    WertePaar mengenVerlustPaar =
                        volumenstrom != null ? new WertePaar(
                            volumenstromFunc(volumenstrom.Value),
                            druckverlust.Value.GetGlobalValueInHPa()) : null;

                    // This pair always uses the reducer's own loss. It can therefore differ from
                    // mengenVerlustPaar when a softening plant is the main component and the
                    // override supplies the plant's loss instead.
                    WertePaar lastverlustPaar =
                        volumenstrom != null ? new WertePaar(
                            volumenstromFunc(volumenstrom.Value),
                            druckminderer
                                .BerechneDruckverlust(volumenstrom.Value).GetGlobalValueInHPa()) : null;

                    // The curve function is requested with null einbauteil and teilstrecke, so in
                    // this class the softening-plant branch is skipped and the base function for
                    // the product is used.
                    viewModel = new DruckMindererKennlinienViewModel(
                        GetDruckverlustBerechnungsmethode(produkt, null, null, betriebsFall),
                        produkt.DatanormLink,
                        GetMaxVolumenstromFürKennlinie(produkt, volumenstrom, einbauteil),
                        nennweite,
                        mengenVerlustPaar,
                        lastverlustPaar,
                        base.MaterialRepository,
                        volumenstromFunc,
                        xAchsenbeschriftung,
                        yAchsenbeschriftung,
                        xAchsenToolTipEinheit,
                        yAchsenToolTipEinheit);
                }
                else if (produkt is IDrosselArmaturManuell armaturManuell)
                {
                    // Manual valves plot the kv value against the setting value, so the flow and
                    // pressure labels are replaced.
                    xAchsenbeschriftung = Resources.Kennlinie_Einstellwert;
                    yAchsenbeschriftung = string.Format(Resources.Kennlinie_kV_Wert_In, KvWertM3HGlobalizer.Global.Unit);
                    // A setting is shown only on a segment whose component is a
                    // StatischesRegulierVentil, and otherwise the curve has no marked setting.
                    VentilEinstellung ventilEinstellung = teilstrecke !=null &&  einbauteil is StatischesRegulierVentil statischesRegulierVentil ? 
                        new VentilEinstellung(statischesRegulierVentil.Merkmale.Einstellwert) : null;

                    viewModel =
                        new KennlinieStatischesRegulierVentilViewModel(
                            armaturManuell, 
                            base.MaterialRepository, 
                            ventilEinstellung,
                            xAchsenbeschriftung,
                            yAchsenbeschriftung, 
                            string.Empty,
                            KvWertM3HGlobalizer.Global.Unit,
                            druckverlust);
                }

                // Automatic valves are tried only when neither the reducer branch nor the manual
                // branch produced a model.
                if (viewModel == null)
                {
                    if (produkt is IDrosselArmaturAutomatisch armaturAutomatisch)
                    {
                        // Automatic valves plot the kv value against temperature.
                        xAchsenbeschriftung = string.Format(Resources.Kennlinie_Temperatur_In, TemperaturGlobalizer.Global.Unit);
                        yAchsenbeschriftung = string.Format(Resources.Kennlinie_kV_Wert_In, KvWertM3HGlobalizer.Global.Unit);
                        WertePaar betriebswertepaar = null;
                        if (teilstrecke != null)
                        {
                            var austrittstemperatur = teilstrecke.GetTeilstreckenDatenDesBetriebsFalls(betriebsFall).GetTrinkwasserDaten().AusgangsTemperatur;
                            
                            // In flushing without an outlet temperature, the placeholder is
                            // returned at once, which also skips the zero-loss check below.
                            if (!austrittstemperatur.HasValue && betriebsFall == Teilstrecken.BetriebsFall.Spülung)
                            {
                                return new KennlinieNichtVerfügbarViewModel(
                                    base.MaterialRepository,
                                    Resources.Kennlinie_nicht_verfügbar_für_Spülbetrieb);
                            }

                            // On a segment, the direct cast requires einbauteil to be an
                            // AutomatischesRegulierVentil with a kv value set. The temperature
                            // .Value below requires an outlet temperature in every case except the
                            // flushing case handled above.
                            var kv = ((AutomatischesRegulierVentil)einbauteil).Merkmale.KvWert;
                            var austrittstempInKelvin = austrittstemperatur.Value.GetGlobalValueInGradC();
                            var kvwertInKubikumProH = kv.Value.GetGlobalValueInM3H();
                            // The operating point is outlet temperature in °C against kv in m³/h.
                            betriebswertepaar = new WertePaar( austrittstempInKelvin, kvwertInKubikumProH );
                        }

                        viewModel =
                            new KennlinieAutomatischesRegulierVentilViewModel(
                                armaturAutomatisch, 
                                base.MaterialRepository,
                                betriebswertepaar, 
                                xAchsenbeschriftung, 
                                yAchsenbeschriftung, 
                                TemperaturGlobalizer.Global.Unit, 
                                KvWertM3HGlobalizer.Global.Unit, 
                                druckverlust);
                    }
                }

                // The segment check comes before druckverlust.Value, because druckverlust is only
                // assigned when a segment exists. A zero loss on a component that does not
                // represent its main component is shown as not available instead of as a curve.
                if (viewModel != null && teilstrecke != null && druckverlust.Value == DruckVerlust.Zero && !einbauteil.IstRepräsentantVonHauptBauteil())
                {
                    viewModel = new KennlinieNichtVerfügbarViewModel(base.MaterialRepository, KennlinieNichtVerfügbarViewModel.NichtVerfügbarWeilNichtRepräsentant);
                }
            }
            else if (produkt is IEntnahmeArmatur entnahmeArmatur)
            {
                // Paths that are not IPwcPwhEntnahmeFließweg fall back to water and a fixed 4000
                // hPa supply pressure. The geodetic loss, the flow pressure and the minimum flow
                // pressure then stay null.
                var pwcPwhEntnahmeFließweg = fließweg as IPwcPwhEntnahmeFließweg;
                var medium = pwcPwhEntnahmeFließweg?.Medium ?? Medium.Wasser;
                var versorgungsdruckInPa =
                    pwcPwhEntnahmeFließweg?.GetMindestVersorgungsdruck() ?? Druck.FromHPa(4000);
                var geodätischerDruckverlustInPa =
                    pwcPwhEntnahmeFließweg?.GetGeodätischenDruckverlust();
                var fließdruckInPa = pwcPwhEntnahmeFließweg?.GetFließdruck();
                
                viewModel =
                    new EntnahmeArmaturKennlinieViewModel(
                        base.MaterialRepository,
                        produkt.DatanormLink,
                        entnahmeArmatur.MindestFliessdruck,
                        entnahmeArmatur.ObererDurchfluss.Value,
                        versorgungsdruckInPa,
                        entnahmeArmatur.DurchflussMengenBegrenzung,
                        null,
                        geodätischerDruckverlustInPa,
                        fließdruckInPa,
                        medium,
                        pwcPwhEntnahmeFließweg?.GetMindestFließDruck());
            }
            
            return viewModel;
        }

        /// <summary>
        /// Only applies when no operating-point flow exists, and a given flow always goes to the
        /// base class. A thermo station uses its maximum draw-off if it is positive, so a station
        /// with zero maximum draw-off gets 0.5 l/s. A fresh-water station uses the upper bound of
        /// its secondary pressure-loss curve's operating range. Because the thermo station is
        /// checked first, it wins for a product that is both.
        /// </summary>
        protected override Volumenstrom GetMaxVolumenstromFürKennlinie(
            IProdukt produkt, 
            Volumenstrom? betriebspunktVolumenstrom, 
            Einbauteil einbauteil)
        {
            if (!betriebspunktVolumenstrom.HasValue)
            {
                IThermoStation thermoStation = produkt as IThermoStation;
                if (thermoStation != null)
                {
                    return thermoStation.MaximaleEntnahme > Volumenstrom.Zero
                        ? thermoStation.MaximaleEntnahme
                        : Volumenstrom.FromLtrProSek(0.5);
                }

                IFrischwasserStation frischwasserStation = produkt as IFrischwasserStation;

                if (frischwasserStation is not null)
                {                    
                    frischwasserStation.DruckverlustSekundär.GetKennlinienBetriebsGrenzen(out _, out Volumenstrom maxVolumenstrom);

                    return maxVolumenstrom;
                }
                
            }
            return base.GetMaxVolumenstromFürKennlinie(produkt, betriebspunktVolumenstrom, einbauteil);
        }
        
        /// <summary>
        /// For a softening plant as main component, the closure captures betriebsFall and computes
        /// the plant's loss without blending deductions at any requested flow. A null einbauteil,
        /// or any other main component, uses the base function.
        /// </summary>
        protected override Func<Volumenstrom, DruckVerlust> GetDruckverlustBerechnungsmethode(IProdukt produkt, Einbauteil einbauteil, Teilstrecken.Teilstrecke teilstrecke, Teilstrecken.BetriebsFall betriebsFall)
        {
            var hauptbauteil = einbauteil?.HauptBauteil;
            if (hauptbauteil is Enthärtungsanlage enthärtungsanlage)
            {
                return volumenstrom => enthärtungsanlage.BerechneDruckverlustOhneVerschnittAbzüge(betriebsFall, volumenstrom);
            }

            return base.GetDruckverlustBerechnungsmethode(produkt, einbauteil, teilstrecke, betriebsFall);
        }
    }
}
