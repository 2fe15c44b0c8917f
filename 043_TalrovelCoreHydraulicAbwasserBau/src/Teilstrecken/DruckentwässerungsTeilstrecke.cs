using System;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken
{
    /// <summary>
    /// Teilstrecke einer Druckentwässerung: eine unter Druck durchströmte Abwasserleitung.
    /// </summary>
    [Serializable]
    public partial class DruckentwässerungsTeilstrecke : AbwasserTeilstrecke
    {
        /// <summary>
        /// Die betriebliche Rauheit kb der Rohre einer Druckentwässerung: 0,25 mm.
        /// </summary>
        public static readonly Länge BetrieblicheDruckentwässerungsRohrRauheit = Länge.FromMilliMeter(0.25);

        /// <summary>
        /// Die Wassertemperatur, mit der eine Druckentwässerung berechnet wird: 10 °C.
        /// </summary>
        public static readonly Temperatur DefaultDruckentwässerungsWasserTemperatur = Temperatur.FromGradC(10);

        public DruckentwässerungsTeilstrecke(Einbauteil[] einbauteile, Medium medium, Anschluss eingangVonBauteilAnStartNode, Anschluss ausgangVonBauteilAnStartNode, Anschluss eingangVonBauteilAnEndNode, Anschluss ausgangVonBauteilAnEndNode, string idVonVorgängerTeilstrecke)
            : base(einbauteile, medium, eingangVonBauteilAnStartNode, ausgangVonBauteilAnStartNode, eingangVonBauteilAnEndNode, ausgangVonBauteilAnEndNode, idVonVorgängerTeilstrecke)
        {
        }
    
        /// <summary>
        /// Der Druckverlust der Teilstrecke, mit der betrieblichen Rauheit der Druckentwässerung;
        /// eine Druckentwässerung wird nicht gespült.
        /// </summary>
        public DruckVerlust GetDruckVerlust(BetriebsFall betriebsFall, IFluid fluid, Temperatur temperatur, Volumenstrom volumenstrom, Fließrichtung fließrichtung)
        {
            return DruckVerlustBerechnung.GetDruckVerlust(betriebsFall, fluid, temperatur, volumenstrom, fließrichtung, false, BetrieblicheDruckentwässerungsRohrRauheit);
        }
    }
}
