using System.Collections.Generic;

namespace Talrovel.VDIErweiterungen.Model.Blatt40
{
    /// <summary>
    /// Erweiterungsdaten der Produkte von VDI 3805 Blatt40.
    /// </summary>
    public class Blatt40ErweiterungsDaten : BlattErweiterungsDaten
    {
        public List<FettabscheiderErweiterung> FettabscheiderErweiterungen { get; set; } = new List<FettabscheiderErweiterung>();
    }

    public class FettabscheiderErweiterung : TechnischeDatenErweiterung
    {
    }
}
