/*
 * Options for the storage tanks: a count, a pressure stage, two values given in percent, and a
 * fixed count and article number, where the nullable count stays null when none is fixed.
 */
using Talrovel.KTS.Contracts.Options.Model;

namespace Talrovel.KTS.Contracts.Options.WebOptionen
{
    public class KtsThermoTankOptionen
    {
        public int AnzahlThermotanks { get; set; }

        public Druckstufe MaximalHeizungsseitigerBetriebsdruckInBar { get; set; }

        public double RücklaufPufferVolumenVerhältnisInProzent { get; set; }

        public double SicherheitsZuschlagVerhältnisInProzent { get; set; }

        public int? FestgelegteAnzahl { get; set; }

        public string FestgelegteArtikelNummer { get; set; }
    }
}
