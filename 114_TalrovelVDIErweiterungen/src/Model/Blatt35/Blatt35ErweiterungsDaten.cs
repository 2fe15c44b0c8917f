/*
 * Sheet 35 extension data: one list of backwater-valve entries, each with nominal size, a flag for
 * sewage containing faeces and the number of flaps, keyed by ArtikelNummer.
 */
using System.Collections.Generic;

namespace Talrovel.VDIErweiterungen.Model.Blatt35
{
    /// <summary>
    /// Erweiterungsdaten der Produkte von VDI 3805 Blatt35.
    /// </summary>
    public class Blatt35ErweiterungsDaten : BlattErweiterungsDaten
    {
        public List<RückstauverschlussErweiterung> RückstauverschlussErweiterungen { get; set; } = new List<RückstauverschlussErweiterung>();
    }

    public class RückstauverschlussErweiterung : TechnischeDatenErweiterung
    {
        public int Nennweite { get; set; }

        public bool Fäkalienhaltig { get; set; }

        public int AnzahlKlappen { get; set; }
    }
}
