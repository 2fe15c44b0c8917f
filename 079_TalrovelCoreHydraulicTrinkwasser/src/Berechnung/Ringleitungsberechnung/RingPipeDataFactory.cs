/*
 * Builds, for one section and operating case, a RingPipeData holding two functions of flow rate
 * that the ring calculation can call repeatedly: a signed pressure loss and a turbulence check.
 * Both treat the medium as water at the cold water summer inlet temperature from the section's
 * design case. The lambdas capture the section and case, and that temperature is read again on
 * every call rather than fixed when the data is created.
 */
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Teilstrecken;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Ringleitungsberechnung;
using Talrovel.Common.Physics.Extensions;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Berechnung.Ringleitungsberechnung
{
   public static class RingPipeDataFactory
   {
      public static RingPipeData CreateRingPipeData(TrinkwasserTeilstrecke teilstrecke, Talrovel.Core.Hydraulic.Teilstrecken.BetriebsFall betriebsFall)
      {
         return new RingPipeData(volumenstrom => GetDruckverlust(volumenstrom, teilstrecke, betriebsFall), volumenstrom => GetIstTurbulent(volumenstrom, teilstrecke, betriebsFall));
      }

      private static DruckVerlust GetDruckverlust(Volumenstrom volumenstrom, TrinkwasserTeilstrecke teilstrecke, Talrovel.Core.Hydraulic.Teilstrecken.BetriebsFall betriebsFall)
      {
         var mittlereTemperatur = teilstrecke.AuslegungsFall.GetTrinkwasserDaten().KaltWasserEintrittsTemperaturSommer.Value;
         // The flow is wrapped into a directed value, whose magnitude and direction are passed
         // separately to the loss calculation.
         var gerichteterVolumenstrom = new GerichteterVolumenstrom(volumenstrom);
         var druckverlust = teilstrecke.DruckVerlustBerechnung.GetDruckVerlust(betriebsFall, Wasser.Fluid, mittlereTemperatur, gerichteterVolumenstrom.Volumenstrom, gerichteterVolumenstrom.Fließrichtung, false, teilstrecke.Rohr.Rohrrauhigkeit);
         var vorzeichen = GetVorzeichenVonFließrichtung(gerichteterVolumenstrom.Fließrichtung);
         // The sign makes the loss negative for flow from end node to start node, so a 200 Pa loss
         // in that direction returns -200 Pa. This lets losses around the ring be summed with
         // their direction.
         return druckverlust*vorzeichen; 
      }

      private static bool GetIstTurbulent(Volumenstrom volumenstrom, TrinkwasserTeilstrecke teilstrecke, Talrovel.Core.Hydraulic.Teilstrecken.BetriebsFall betriebsFall)
      {
         var mittlereTemperatur = teilstrecke.AuslegungsFall.GetTrinkwasserDaten().KaltWasserEintrittsTemperaturSommer.Value;
         var fluid = Wasser.Fluid;
         // The speed is the flow divided by the section's cross-sectional area, and the Reynolds
         // number follows from speed, inner diameter and the water properties at the temperature.
         var pipeFlowSpeed = new GerichteterVolumenstrom(volumenstrom).Volumenstrom.GetStrömungsGeschwindigkeit(teilstrecke.DruckVerlustBerechnung.GetQuerschnittsfläche());
         var reynolds = fluid.GetReynoldszahl(teilstrecke.Rohr.Innendurchmesser, pipeFlowSpeed, mittlereTemperatur);
         // 2320 is the common critical Reynolds number for pipe flow; exactly 2320 already counts
         // as turbulent.
         return reynolds >= 2320d;
      }

      private static int GetVorzeichenVonFließrichtung(Fließrichtung fließrichtung)
      {
         // Any direction other than end-to-start gives +1.
         return fließrichtung == Fließrichtung.VonEndKnotenNachStartKnoten ? -1 : 1;
      }
   }
}
