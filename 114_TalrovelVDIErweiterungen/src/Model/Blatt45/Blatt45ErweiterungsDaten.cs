/*
 * Sheet 45 extension data: one list of floor backwater-valve entries, each holding only its
 * ArtikelNummer and its number of flaps.
 */
using System.Collections.Generic;

namespace Talrovel.VDIErweiterungen.Model.Blatt45
{
    /// <summary>
    /// Erweiterungsdaten der Produkte von VDI 3805 Blatt45.
    /// </summary>
    public class Blatt45ErweiterungsDaten : BlattErweiterungsDaten
    {
        public List<BodenRückstauVerschlussErweiterung> BodenRückstauVerschlussErweiterungen { get; set; } = new List<BodenRückstauVerschlussErweiterung>();
    }

    public class BodenRückstauVerschlussErweiterung : TechnischeDatenErweiterung
    {
        public int AnzahlKlappen { get; set; }
    }
}
