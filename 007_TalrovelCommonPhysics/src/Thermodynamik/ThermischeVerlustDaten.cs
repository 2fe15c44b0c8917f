using System.Collections.Generic;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Thermodynamik;

namespace Talrovel.Common.Physics.Thermodynamik
{
    /// <summary>
    /// Die Daten einer Rohrleitung für die Berechnung ihres Wärmeverlustes: die Schichten von innen
    /// nach außen, die Länge und die Temperaturen von Medium und Umgebung.
    /// </summary>
    public class ThermischeVerlustDaten
    {
        public IEnumerable<RohrMaterialSchicht> RohrMaterialSchichten { get; set; }
        public Länge RohrLänge { get; set; }
        public Temperatur EingangsTemperatur { get; set; }
        public Temperatur UmgebungsTemperatur { get; set; }
    }
}
