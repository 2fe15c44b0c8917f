using Talrovel.Common.Domaintypes;
using Talrovel.KTS.Contracts.Options.Model;

namespace Talrovel.KTS.Contracts.Options
{
    public class ThermoTankOptionen
    {
        private Druckstufe? _maximalHeizungsseitigerBetriebsdruckInBar;

        public ThermoTankOptionen()
        {
            SicherheitsZuschlag = Verhältnis.FromProzent(70);
            RücklaufPufferVolumen = Verhältnis.FromProzent(30);

            SelectedAnzahlThermotanks = 4;
            _maximalHeizungsseitigerBetriebsdruckInBar = Druckstufe.PN6;
            ValidateEinströmgeschwindigkeit = true;
        }
        
        /// <summary>
        /// Wenn '0' dann wird automatisch die passende Anzahl berechnet, die Mindestanzahl ist 2
        /// </summary>
        public int? FestgelegteAnzahl { get; set; }

        /// <summary>
        /// Artikelnummer für die zwingend anzubieten ist (lt. PL und VM)
        /// </summary>
        public string FestgelegteArtikelNummer { get; set; }

        /// <summary>
        /// Kann auf den Warmwasserseitigen Betriebsdruck der Erwärmung reduziert werden
        /// wenn die benötigten Valenzen loka im Objekt bereitgestellt werden.
        /// 
        /// Hat nur eine Auswirkung wenn dieser KEIN Deckungsgrad am Heizenergie Bedarf größer = 100 % ist. 
        /// </summary>
        public Druckstufe? MaximalHeizungsseitigerBetriebsdruckInBar
        {
            get => _maximalHeizungsseitigerBetriebsdruckInBar;
            set
            {
                if (value == Druckstufe.PN3) // temporäer Workaround, gemeinsam mit PL und Vertrieb
                {
                    value = Druckstufe.PN6;
                }
                _maximalHeizungsseitigerBetriebsdruckInBar = value;
            }
        }

        public Verhältnis RücklaufPufferVolumen { get; set; }

        public int SelectedAnzahlThermotanks { get; set; }

        public Verhältnis SicherheitsZuschlag { get; set; }

        public bool ValidateEinströmgeschwindigkeit { get; set; }
    }
}
