/*
 * Checks that water flowing into each tank of the cascade stays within the product's speed limits
 * in three cases: recharge, circulation and draw-off. For each case, Validate works out the volume
 * flow through one tank and passes it to ValidiereEinströmung, which turns it into a speed at the
 * connection and compares it with the product limit. The circulation case first gets a primary
 * flow from the heat-exchanger service through CalcPrimärkreisVolumenstrom. The checks run in a
 * fixed order, and the first one over its limit throws, so later cases are not evaluated.
 */
using Talrovel.KTS.Contracts.Result;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Extensions;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Common.Physics.WärmetauscherBerechnung.Telviro;
using Talrovel.KTS.Exceptions;
using Talrovel.KTS.ObjectModel;
using Talrovel.KTS.Services.Berechnung;
using Talrovel.KTS.Services.Berechnung.Thermobox;
using System;

namespace Talrovel.KTS.Services.Validation.Rules
{
    internal class ThermoTankEinströmGeschwindigkeitsValidationRule : ValidationRule
    {
        /// <summary>
        /// Heat-exchanger service, supplied through the constructor and used only by
        /// CalcPrimärkreisVolumenstrom to get the primary mass flow in the circulation case.
        /// </summary>
        private readonly WärmetauscherBerechnungNachTelviroService _wärmetauscherBerechnungNachTelviroService;

        public ThermoTankEinströmGeschwindigkeitsValidationRule(
                WärmetauscherBerechnungNachTelviroService wärmetauscherBerechnungNachTelviroService)
        {
            _wärmetauscherBerechnungNachTelviroService = wärmetauscherBerechnungNachTelviroService;
        }

        /// <summary>
        /// The maximalerDruckverlust argument is ignored here. When
        /// maximaleWärmequellenVorlaufTemperatur is null, the configured maximum flow temperature
        /// is used instead, and that option must then have a value or .Value throws.
        /// </summary>
        internal override void Validate(
                BerechnungsErgebnis berechnungsErgebnis,
                DruckVerlust? maximalerDruckverlust = null,
                Temperatur? maximaleWärmequellenVorlaufTemperatur = null)
        {
            // The tank options can switch the check off.
            if (!berechnungsErgebnis.BerechnungsOptionen.ThermoTankOptionen.ValidateEinströmgeschwindigkeit)
                return;

            // All conversions in this rule treat the medium as water.
            IFluid fluid = Wasser.Fluid;

            // Nachladung
            Volumenstrom nachladungsVolumenStrom =
                    fluid.ConvertLeistungToVolumenstrom(berechnungsErgebnis.BerechnungsOptionen.LeistungWärmeErzeuger.Value,
                            berechnungsErgebnis.AuslegungsPrimärkreisRücklaufTemperatur,
                            maximaleWärmequellenVorlaufTemperatur ??
                            berechnungsErgebnis.BerechnungsOptionen.MaximaleWärmequellenVorlaufTemperatur.Value) /
                    berechnungsErgebnis.KtsBaugruppe.ThermoTank.AnzahlInKaskade;

            // The recharge flow comes from the heat generator's output at the design return and
            // flow temperatures. It is divided evenly across the cascade, so with 3 tanks each
            // inlet carries one third of it.
            ValidiereEinströmung(
                    nachladungsVolumenStrom,
                    berechnungsErgebnis.KtsBaugruppe.ThermoTank.Produkt.AnschlussDurchmesserInnen,
                    berechnungsErgebnis.KtsBaugruppe.ThermoTank.Produkt.MaximaleStrömungsGeschwindigkeitNachladung,
                    (maxStrömungsGeschwindigkeit, istStrömungsGeschwindigkeit) =>
                    $"Die maximale Einströmgeschwindigkeit für die Nachladung von {maxStrömungsGeschwindigkeit.InMeterProSec:F2} (m/s) wurde mit {istStrömungsGeschwindigkeit.InMeterProSec:F2} (m/s) überschritten.");

            // Zirkulation
            if (berechnungsErgebnis.BerechnungsOptionen.ZirkulationsProfil != null)
            {
                // The circulation check only runs when a circulation profile is set, and this
                // volume flow is then required to have a value.
                Volumenstrom zirkulationsVolumenStrom =
                        berechnungsErgebnis.BerechnungsOptionen.ZirkulationsProfil.ZirkulationsVolumenstrom.Value;

                // The water leaving the storage during circulation is the PWH-C temperature minus
                // the profile's spread, for example 60 °C − 5 K = 55 °C. It becomes the secondary
                // inlet temperature at the heat exchanger.
                Temperatur austrittsTemperatur = berechnungsErgebnis.BerechnungsOptionen.PwhCTemperatur.Value -
                                                 berechnungsErgebnis.BerechnungsOptionen.ZirkulationsProfil.PwhCSpreizung
                                                         .Value;

                // The primary flow needed to reheat the circulation flow is split evenly over the
                // tanks in the cascade, as in the recharge case.
                Volumenstrom primärVolumenstromBeiZirkulation =
                        CalcPrimärkreisVolumenstrom(zirkulationsVolumenStrom, austrittsTemperatur,
                                berechnungsErgebnis.BerechnungsOptionen, berechnungsErgebnis.KtsBaugruppe.ThermoBox,
                                maximaleWärmequellenVorlaufTemperatur ??
                                berechnungsErgebnis.BerechnungsOptionen.MaximaleWärmequellenVorlaufTemperatur.Value) /
                        berechnungsErgebnis.KtsBaugruppe.ThermoTank.AnzahlInKaskade;

                // The circulation case uses its own product limit, which is separate from the
                // recharge and draw-off limits.
                ValidiereEinströmung(
                        primärVolumenstromBeiZirkulation,
                        berechnungsErgebnis.KtsBaugruppe.ThermoTank.Produkt.AnschlussDurchmesserInnen,
                        berechnungsErgebnis.KtsBaugruppe.ThermoTank.Produkt.MaximaleStrömungsGeschwindigkeitZirkulation,
                        (maxStrömungsGeschwindigkeit, istStrömungsGeschwindigkeit) =>
                        $"Die maximale Einströmgeschwindigkeit für die Zirkulation von {maxStrömungsGeschwindigkeit.InMeterProSec:F2} (m/s) wurde mit {istStrömungsGeschwindigkeit.InMeterProSec:F2} (m/s) überschritten.");
            }

            // Entnahme
            Volumenstrom primärVolumenstromBeiEntnahme =
                    berechnungsErgebnis.AuslegungsPrimärkreisBetriebspunkt.Volumenstrom /
                    berechnungsErgebnis.KtsBaugruppe.ThermoTank.AnzahlInKaskade;
            // For draw-off, the volume flow at the design primary operating point is split per
            // tank and checked against the draw-off limit, using the same connection diameter as
            // the other two cases.
            ValidiereEinströmung(
                    primärVolumenstromBeiEntnahme,
                    berechnungsErgebnis.KtsBaugruppe.ThermoTank.Produkt.AnschlussDurchmesserInnen,
                    berechnungsErgebnis.KtsBaugruppe.ThermoTank.Produkt.MaximaleStrömungsGeschwindigkeitZapfung,
                    (maxStrömungsGeschwindigkeit, istStrömungsGeschwindigkeit) =>
                    $"Die maximale Einströmgeschwindigkeit für die Entnahme von {maxStrömungsGeschwindigkeit.InMeterProSec:F2} (m/s) wurde mit {istStrömungsGeschwindigkeit.InMeterProSec:F2} (m/s) überschritten.");
        }

        /// <summary>
        /// Turns a secondary volume flow and inlet temperature into a primary volume flow, using
        /// the heat-exchanger service with the ThermoBox plate count.
        /// </summary>
        private Volumenstrom CalcPrimärkreisVolumenstrom(Volumenstrom sekundärVolumenstrom,
                Temperatur sekundärEingangsTemperatur, BerechnungsOptionen berechnungsOptionen,
                ThermoBox thermoBox, Temperatur maximaleWärmequellenVorlaufTemperatur)
        {
            // The service returns a mass flow. Dividing it by the water density at the maximum
            // flow temperature gives a volume flow at that same temperature.
            var volumenstrom = _wärmetauscherBerechnungNachTelviroService.TryBerechneWärmetauscherPrimärMassenstrom(
                    Wasser.Fluid,
                    maximaleWärmequellenVorlaufTemperatur,
                    berechnungsOptionen.ThermoBoxOptionen.TemperaturPWH.Value,
                    sekundärEingangsTemperatur,
                    sekundärVolumenstrom,
                    null,
                    ThermoboxBerechnung.CreateWärmetauscherBerechnungNachTelviroParameter(
                            thermoBox.PlattenAnzahl)) / Wasser.Fluid.GetDichte(maximaleWärmequellenVorlaufTemperatur);
            return volumenstrom.Value;
        }

        /// <summary>
        /// Throws a KtsValidationException with the text built by getErrorTextFunc when the
        /// inflow speed exceeds the limit. The function receives the allowed speed first and the
        /// actual speed second.
        /// </summary>
        private void ValidiereEinströmung(Volumenstrom einströmVolumenstrom, Länge anschlussDurchmesserInnen,
                StrömungsGeschwindigkeit maximaleEinströmGeschwindigkeit,
                Func<StrömungsGeschwindigkeit, StrömungsGeschwindigkeit, string> getErrorTextFunc)
        {
            // The speed is the volume flow divided by the cross-section of the connection's inner
            // diameter.
            Durchmesser anschlussDurchmesser = Durchmesser.From(anschlussDurchmesserInnen);
            StrömungsGeschwindigkeit primärMaximaleEinströmGeschwindigkeit =
                    einströmVolumenstrom.GetStrömungsGeschwindigkeit(anschlussDurchmesser.Querschnitt);
            // The comparison is strict, so a speed exactly at the limit passes.
            if (primärMaximaleEinströmGeschwindigkeit > maximaleEinströmGeschwindigkeit)
                throw new KtsValidationException(
                        getErrorTextFunc(maximaleEinströmGeschwindigkeit, primärMaximaleEinströmGeschwindigkeit));
        }
    }
}
