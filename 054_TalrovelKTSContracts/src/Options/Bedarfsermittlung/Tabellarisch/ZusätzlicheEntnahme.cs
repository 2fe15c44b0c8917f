/*
 * Extra draw-off in a tabular profile that adds a count, outlet temperature, simultaneity and a
 * process name to the base draw-off.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;

namespace Talrovel.KTS.Contracts.Options.Bedarfsermittlung.Tabellarisch
{
    public class ZusätzlicheEntnahme : Entnahme
    {
        /// <summary>
        /// New entries start at one unit, 100 % simultaneity and 45 °C, and Vorgang stays null
        /// until it is set, for example from GetVorgangDefault.
        /// </summary>
        public ZusätzlicheEntnahme() : base()
        {
            Anzahl = 1;
            GleichzeitigkeitOptionen = Verhältnis.FromProzent(100);
            Auslauftemperatur = Temperatur.FromGradC(45);
        }

        public int Anzahl { get; set; }
        public Temperatur Auslauftemperatur { get; set; }
        public Verhältnis GleichzeitigkeitOptionen { get; set; }
        public string Vorgang { get; set; }
    }
}
