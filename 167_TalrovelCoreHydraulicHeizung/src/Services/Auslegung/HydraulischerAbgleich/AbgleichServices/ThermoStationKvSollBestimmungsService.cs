/*
 * Sets the Kv value of the regulating valve in each circuit's ThermoStationHeizung from the
 * circuit's remaining pressure, and can clear those values again. Each circuit in
 * ZirkulationsKreise is checked for a station on its first return Teilstrecke, and circuits
 * without one are skipped. Errors go to the injected message collection rather than stopping the
 * loop.
 */
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Hydraulics;
using Talrovel.Common.Services;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Fluid.Contracts;
using Talrovel.Core.Hydraulic.Heizung.Ergebnisse;
using Talrovel.Core.Hydraulic.Heizung.Model;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher.ThermoStation;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Auslegung.HydraulischerAbgleich.AbgleichServices
{
    /// <summary>
    /// Hydraulischer Abgleich nach Formel
    /// </summary>
    public class ThermoStationKvSollBestimmungsService
    {
        private readonly IMessageCollection _messageCollection;

        public ThermoStationKvSollBestimmungsService(IMessageCollection messageCollection)
        {
            _messageCollection = messageCollection;
        }

        /// <summary>
        /// Resets KvIstWert to null on every station that the Kv calculation would visit, since
        /// both methods locate stations the same way.
        /// </summary>
        public static void EntferneKvSollImHydraulischemAbschnitt(IHydraulischesNetz hydraulischesNetz)
        {
            foreach (var circt in hydraulischesNetz.ZirkulationsKreise.Cast<IHydraulischerKreis>())
            {
                // SingleOrDefault throws if a return Teilstrecke holds more than one station.
                var thermostation =
                    circt.ErsteRücklaufTeilstrecke.Bauteile.OfType<ThermoStationHeizung>().SingleOrDefault();
                if (thermostation != null)
                {
                    thermostation.RegulierVentilMitKvWert.KvIstWert = null;
                }
            }
        }

        public void BestimmeKvSollImHydraulischemAbschnitt(IHydraulischesNetz hydraulischesNetz)
        {
            foreach (var circt in hydraulischesNetz.ZirkulationsKreise.Cast<IHydraulischerKreis>())
            {
                var teilstrecke = circt.ErsteRücklaufTeilstrecke;

                var thermostation =
                    teilstrecke.Bauteile.OfType<ThermoStationHeizung>().SingleOrDefault();
                if (thermostation != null)
                {
                    var heizungsKondition = teilstrecke.AuslegungsFall.GetHeizungsDaten();
                    var fließrichtung = teilstrecke.AuslegungsFall.Fließrichtung;

                    //Die ThermoStation wird ausgehend von ihrer Sekundärseite ausgelegt.
                    //Der Druckverlust im Sekundärrohr wird am Vorlauf der Station aufgeschlagen, der Druckverlust im VL kann hier außer Acht gelassen werden

                    var druckVerlust = thermostation.Rücklauf.TrinkwasserErwärmerHeizungsSegment.BerechneDruckverlust(
                        heizungsKondition.Fluid, heizungsKondition.Volumenstrom.Value,
                        teilstrecke.AuslegungsTemperatur.Value,
                        teilstrecke.Rohr.Innendurchmesser, fließrichtung);
                    // Uses the Restdruck the circuit holds at call time, so that value must
                    // already be computed when this runs.
                    var verfügbarerDruck = circt.Restdruck;

                    var thermostationIdealDruckVerlust = druckVerlust + verfügbarerDruck;

                    // Above 3000 hPa only an error is recorded; the Kv value is still set below.
                    if (thermostationIdealDruckVerlust > DruckVerlust.FromHPa(3000))
                    {
                        var thermostationException =
                            new InvalidBauteilException(thermostation, DitaTextFactory.ThermostationDruckverlustUeberschritten());
                        _messageCollection.Add(thermostationException, MessageLevel.Error);
                    }

                    // The Kv value comes from Restdruck alone, not from druckVerlust. Below 0.01
                    // hPa, for example at 0.005 hPa, the valve gets no Kv value at all.
                    thermostation.RegulierVentilMitKvWert.KvIstWert = verfügbarerDruck >= DruckVerlust.FromHPa(0.01)
                        ? (KvWert?)
                          HydraulicCalculator.BerechneKvWert(verfügbarerDruck,
                              heizungsKondition.Volumenstrom.Value)
                        : null;
                }
            }
        }
    }
}
