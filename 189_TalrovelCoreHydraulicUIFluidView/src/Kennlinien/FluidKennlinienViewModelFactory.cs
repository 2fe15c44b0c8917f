/*
 * Builds characteristic-curve view models that plot pressure loss over flow for a product fitted
 * in a fluid pipe segment. CreateKennlinienViewmodel first uses the base factory. Only when that
 * returns null does it get a flow-to-pressure-loss function from
 * GetDruckverlustBerechnungsmethode, work out an operating point and choose a curve type from the
 * product's interfaces. GetMaxVolumenstromFürKennlinie sets how far the curve's flow axis reaches.
 * Finally, when the segment has no operating pressure loss and the part does not represent a main
 * component, the curve is replaced by a "not available" view model. Derived factories can change
 * the result lookup, the axis range and the loss function by overriding the three protected
 * virtual methods.
 */
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Common.Physics.Kennlinien;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Fluid.Extensions;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Kennlinien;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.Produktdaten.Services.Contracts;
using Talrovel.Core.Produktdaten.Ui.ViewModels;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;
using Talrovel.Material.TechnicalData.TrinkwasserErwärmer;
using Talrovel.Material.TechnicalData.Verteiler;
using System;

namespace Talrovel.Core.Hydraulic.UI.Fluid.ViewModels.Kennlinien
{
    public abstract class FluidKennlinienViewModelFactory : KennlinienViewModelFactory
    {
        protected FluidKennlinienViewModelFactory(
            IMaterialRepository materialRepository,
            INormVolumenstromRepository normVolumenstromRepository = null)
            : base(materialRepository, normVolumenstromRepository)
        {
        }

        /// <summary>
        /// volumenstromFunc turns a flow into the plotted x value. The base call receives the
        /// y-axis label and unit before the x-axis ones.
        /// </summary>
        protected KennlinienViewModel CreateKennlinienViewmodel(IProdukt produkt, Einbauteil einbauteil, Teilstrecke teilstrecke, BetriebsFall betriebsFall,
            Func<Volumenstrom, double> volumenstromFunc,
            string xAchsenbeschriftung = null, string yAchsenbeschriftung = null, string xAchsenToolTipEinheit = null, string yAchsenToolTipEinheit = null, Volumenstrom? alternativerBetriebspunktVolumenstrom = null)
        {
            // Stays null unless an operating point is computed below. The final check treats null
            // the same as zero loss.
            DruckVerlust? druckverlust = null;
            var kennlinienViewModel = base.CreateKennlinienViewmodel(produkt, einbauteil, teilstrecke, yAchsenbeschriftung, yAchsenToolTipEinheit, xAchsenbeschriftung, xAchsenToolTipEinheit);

            if (kennlinienViewModel == null)
            {
                // The curve with variable parallel resistances is shown only for the design,
                // heating and draw-off cases.
                var kennlinieMitParallelenWiderständenVariabelDarstellen = betriebsFall == BetriebsFall.Auslegung
                                                        || betriebsFall == BetriebsFall.Heizung
                                                        || betriebsFall == BetriebsFall.Entnahme;

                FluidTeilstreckenErgebnis fluidDurchlaufEinzelergebnis = null;
                if (teilstrecke != null)
                {
                    fluidDurchlaufEinzelergebnis = TryGetFluidTeilstreckenErgebnis(teilstrecke.GetTeilstreckenDatenDesBetriebsFalls(betriebsFall));
                }

                Volumenstrom? betriebspunktVolumenstrom = fluidDurchlaufEinzelergebnis?.Volumenstrom;
                var volumenstromDruckverlustFunc = GetDruckverlustBerechnungsmethode(produkt, einbauteil, teilstrecke, betriebsFall);

                Volumenstrom? tmp = null;
                // An alternative operating flow takes priority over the segment's result flow, but
                // only when a loss function exists. For example, with 0.3 l/s given and a segment
                // result of 0.5 l/s, the point is placed at 0.3 l/s.
                if (alternativerBetriebspunktVolumenstrom != null && volumenstromDruckverlustFunc != null)
                {
                    tmp = alternativerBetriebspunktVolumenstrom;
                    druckverlust = volumenstromDruckverlustFunc(alternativerBetriebspunktVolumenstrom.Value);
                }
                else if (teilstrecke != null && betriebspunktVolumenstrom != null)
                {
                    tmp = betriebspunktVolumenstrom;
                    druckverlust = volumenstromDruckverlustFunc(betriebspunktVolumenstrom.Value);
                }

                // The operating point is absent when neither flow was used. Otherwise its y value
                // is the pressure loss converted to hPa.
                WertePaar wertePaar = (tmp != null)
                                          ? new WertePaar((volumenstromFunc(tmp.Value)), (druckverlust.Value).GetGlobalValueInHPa())
                                          : null;


                // Thermal and apartment water transfer stations get the nominal-width-independent
                // curve with no nominal width.
                if (produkt is IThermoStation || produkt is IWohnungsWasserÜbergabeStation)
                {
                    kennlinienViewModel =
                        new DruckverlustKennlinieFürNennweitenUnabhängigenDruckverlustViewModel(volumenstromDruckverlustFunc, produkt.DatanormLink,
                                                                                                GetMaxVolumenstromFürKennlinie(produkt, betriebspunktVolumenstrom,
                                                                                                                               einbauteil), null, wertePaar,
                                                                                                MaterialRepository, volumenstromFunc,
                                                                                                xAchsenbeschriftung, yAchsenbeschriftung,
                                                                                                xAchsenToolTipEinheit, yAchsenToolTipEinheit);
                }
                else if (produkt is INennweitenUnabhängigerDruckverlust &&
                         produkt is not IRingleitungsArmatur) // Ringleitungsarmatur hat zwar kein Nennweite, verhält sich aber wie ein Einzelwiderstand und belegt die Durchrechnungstables
                {
                    // A nominal width is passed only when the product is an IArmatur. Otherwise it
                    // is null.
                    var nennweite = (produkt as IArmatur)?.Nennweite;

                    kennlinienViewModel =
                        new DruckverlustKennlinieFürNennweitenUnabhängigenDruckverlustViewModel(volumenstromDruckverlustFunc, produkt.DatanormLink,
                                                                                                GetMaxVolumenstromFürKennlinie(produkt, betriebspunktVolumenstrom,
                                                                                                                               einbauteil), nennweite, wertePaar,
                                                                                                MaterialRepository, volumenstromFunc,
                                                                                                xAchsenbeschriftung, yAchsenbeschriftung,
                                                                                                xAchsenToolTipEinheit, yAchsenToolTipEinheit);
                }
                else if ((produkt is INennweitenAbhängigerDruckverlust) || (einbauteil is IEinzelWiderstand))
                {
                    // The loss is probed at 1 l/s. If the result is effectively zero, no curve is
                    // created here and the view model stays null.
                    if (Math.Abs(volumenstromDruckverlustFunc(Volumenstrom.FromLtrProSek(1)).InPa) >
                        Double.Epsilon) // Kvs-Wert Armaturen haben volumenstromDruckverlustKoeffizient, die 0 ergeben
                    {
                        kennlinienViewModel =
                            new DruckverlustKennlinieFürNennweitenAbhängigenDruckverlustViewModel(volumenstromDruckverlustFunc, produkt,
                                                                                                  GetMaxVolumenstromFürKennlinie(produkt, betriebspunktVolumenstrom, einbauteil), MaterialRepository,
                                                                                                  wertePaar, kennlinieMitParallelenWiderständenVariabelDarstellen,
                                                                                                  xAchsenbeschriftung, yAchsenbeschriftung, xAchsenToolTipEinheit,
                                                                                                  yAchsenToolTipEinheit);
                    }
                }
            }

            if ((kennlinienViewModel != null) && (teilstrecke != null))
            {
                // Applies only to segment curves whose operating loss is missing or zero. This
                // also covers curves that came from the base factory, because druckverlust is
                // still null for them.
                if (druckverlust == null || druckverlust.Value == DruckVerlust.Zero)
                {
                    if (!einbauteil.IstRepräsentantVonHauptBauteil())
                    {
                        kennlinienViewModel =
                            new KennlinieNichtVerfügbarViewModel(MaterialRepository, KennlinieNichtVerfügbarViewModel.NichtVerfügbarWeilNichtRepräsentant);
                    }
                }
            }

            return kennlinienViewModel;
        }
        protected virtual FluidTeilstreckenErgebnis TryGetFluidTeilstreckenErgebnis(ITeilstreckenDatenDesBetriebsFalls betriebsFallDaten)
        {
            return betriebsFallDaten.TryGetHydraulikDaten();
        }
        protected virtual Volumenstrom GetMaxVolumenstromFürKennlinie(IProdukt produkt, Volumenstrom? betriebspunktVolumenstrom, Einbauteil einbauteil)
        {
            // If any step below throws, the exception is swallowed and whatever result holds at
            // that moment is returned, possibly the default flow.
            var result = new Volumenstrom();

            try
            {
                // Product data sets the range only when there is no usable operating flow.
                // Otherwise the axis reaches twice the operating flow, so 0.4 l/s gives 0.8 l/s.
                if ((betriebspunktVolumenstrom == null) || (betriebspunktVolumenstrom == Volumenstrom.Zero))
                {
                    if (produkt is IArmaturBetriebsGrenzen armaturBetriebsGrenzen)
                    {
                        armaturBetriebsGrenzen.GetKennlinienBetriebsGrenzen(out _, out Volumenstrom bereichsOberGrenze);
                    }

                    if (produkt is IArmatur mitKV)
                    {
                        // The part's own control difference is used when it has one. Otherwise 2
                        // is passed.
                        double? regelDifferenz = (einbauteil is IBauteilMitRegelDifferenz bauteilMitRegelDifferenz)
                                                     ? bauteilMitRegelDifferenz.RegelDifferenz
                                                     : 2d;
                        result = mitKV.GetMaximalerVolumenstrom(regelDifferenz);
                    }
                    else if (produkt is IVerteiler verteiler)
                    {
                        // For a distributor the range is 20 times its Kv value read as m³/h, so Kv
                        // 1.5 gives 30 m³/h.
                        result = Volumenstrom.FromM3ProH(verteiler.KvWert.InM3ProH) * 20;
                    }
                    else
                    {
                        // Products with no known limits get a fixed range of 0.1 l/s.
                        result = Volumenstrom.FromLtrProSek(0.1);
                    }
                }
                else
                {
                    result = (Volumenstrom)(betriebspunktVolumenstrom * 2);
                }
            }
            catch (Exception)
            {
            }

            return result;
        }
        /// <summary>
        /// Candidates are checked in a fixed order: segment results, thermal station, fresh-water
        /// station, single resistance, nominal-width-independent and then nominal-width-dependent
        /// losses. Null is returned when none applies.
        /// </summary>
        protected virtual Func<Volumenstrom, DruckVerlust> GetDruckverlustBerechnungsmethode(IProdukt produkt, Einbauteil einbauteil, Teilstrecke teilstrecke, BetriebsFall betriebsFall)
        {
            if (teilstrecke is not null)
            {
                var teilstreckenDatenDesBetriebsFalls = teilstrecke.GetTeilstreckenDatenDesBetriebsFalls(betriebsFall);
                var hydraulikDaten = TryGetFluidTeilstreckenErgebnis(teilstreckenDatenDesBetriebsFalls);

                // Hydraulic data is fetched once, when the function is created. Without data every
                // flow maps to zero. For a multi-zeta part with a positive quantity the loss is
                // per piece, so 600 Pa with Menge 3 gives 200 Pa.
                return volumenstrom => hydraulikDaten == null
                    ? DruckVerlust.Zero
                    : einbauteil is MultiZetaWertBauteil multiZetaWertBauteil && multiZetaWertBauteil.Menge > 0
                        ? teilstreckenDatenDesBetriebsFalls.BerechneDruckverlust(hydraulikDaten.Fluid, einbauteil, volumenstrom) / multiZetaWertBauteil.Menge
                        : teilstreckenDatenDesBetriebsFalls.BerechneDruckverlust(hydraulikDaten.Fluid, einbauteil, volumenstrom);
            }

            if (produkt is IThermoStation thermoStation)
            {
                // The station's loss curve is chosen from the operating case each time the
                // function is called.
                return volumenstrom => GetThermoStationDruckverlustBerechnungsmethode(betriebsFall, thermoStation).BerechneDruckverlust(volumenstrom);
            }

            if (produkt is IFrischwasserStation thermoBox)
            {
                return volumenstrom => thermoBox.DruckverlustSekundär.BerechneDruckverlust(volumenstrom);
            }

            // Without a segment, losses are computed for water at 25 °C in the design flow
            // direction.
            var defaultTemperatur = Temperatur.FromGradC(25);

            if (einbauteil is IEinzelWiderstand widerstand)
            {
                if (produkt is IArmatur armatur)
                {
                    // An armature's nominal width is used as the diameter in millimetres. Other
                    // products fall back to 10 mm.
                    return (volumenstrom) =>
                               widerstand.BerechneDruckverlust(Wasser.Fluid, volumenstrom, defaultTemperatur, Durchmesser.FromMilliMeter(armatur.Nennweite), Fließrichtung.Auslegungsrichtung);
                }

                return (volumenstrom) => widerstand.BerechneDruckverlust(Wasser.Fluid, volumenstrom, defaultTemperatur, Durchmesser.FromMilliMeter(10), Fließrichtung.Auslegungsrichtung);
            }

            // Ring-line armatures are excluded here, in the same way as in the curve-type choice.
            if ((produkt is INennweitenUnabhängigerDruckverlust nwUnabhaengigerDruckverlust) && !(produkt is IRingleitungsArmatur))
            {
                return volumenstrom => nwUnabhaengigerDruckverlust.BerechneDruckverlust(volumenstrom);
            }

            if (produkt is INennweitenAbhängigerDruckverlust nennweitenAbhängigerDruckverlust)
            {
                return volumenstrom => nennweitenAbhängigerDruckverlust.BerechneDruckverlust(volumenstrom);
            }

            return null;
        }

        /// <summary>
        /// The heating and design cases use the primary heating loss. Every other case uses the
        /// cold-water inlet to hot-water outlet loss.
        /// </summary>
        private static INennweitenUnabhängigerDruckverlust GetThermoStationDruckverlustBerechnungsmethode(BetriebsFall betriebsFall, IThermoStation thermoStation)
        {
            return betriebsFall == BetriebsFall.Heizung
                   || betriebsFall == BetriebsFall.Auslegung
                       ? thermoStation.DruckverlustHeizungPrimaer
                       : thermoStation.DruckverlustPwcEingangPwhAusgang;
        }
    }
}
