namespace Talrovel.Common.Partslist.Exportfilter
{
    public class GliederungsEbenenStatus
    {
        /// <summary>
        /// Gibt die Anzahl der Artikel im aktuellen Los zurueck oder legt diese fest.
        /// </summary>
        public int AnzahlItems { get; set; }

        /// <summary>
        /// Gibt die Anzahl der Stellen der Ebenen-Zähler zurueck oder legt diesen fest.
        /// </summary>
        public int ZiffernAnzahlEbenenZähler { get; set; }
    }
}
