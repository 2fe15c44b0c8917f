using System.Collections.Generic;

namespace Talrovel.VDIErweiterungen.Model.Blatt44
{
    /// <summary>
    /// Erweiterungsdaten der Produkte von VDI 3805 Blatt44.
    /// </summary>
    public class Blatt44ErweiterungsDaten : BlattErweiterungsDaten
    {
        public List<WohnungsstationErweiterung> WohnungsstationErweiterungen { get; set; } = new List<WohnungsstationErweiterung>();

        public List<WohnungsstationErweiterung> NeutraleWohnungsstationErweiterungen { get; set; } = new List<WohnungsstationErweiterung>();
    }

    public class WohnungsstationErweiterung : TechnischeDatenErweiterung
    {
    }
}
