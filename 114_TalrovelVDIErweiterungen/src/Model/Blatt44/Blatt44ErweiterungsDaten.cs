using System.Collections.Generic;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;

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

    /// <summary>
    /// Erweiterung einer neutralen Wohnungsstation (Übergabestation ohne eigenen Wärmetauscher).
    /// </summary>
    public class WohnungsstationErweiterungBase : TechnischeDatenErweiterung
    {
        public DatanormLink DatanormLinkPwhcPumpe { get; set; }

        public bool MitHeizungsanbindung { get; set; }

        public bool MitPwhC { get; set; }
    }

    /// <summary>
    /// Erweiterung einer Wohnungsstation: Kv-Wert, oder Plattenanzahl und maximaler
    /// Heizungsmassenstrom des Wärmetauschers.
    /// </summary>
    public class WohnungsstationErweiterung : WohnungsstationErweiterungBase
    {
        public KvWert? KvWert { get; set; }

        public int? AnzahlPlatten { get; set; }

        public Massenstrom? MaximalerHeizungsMassenstrom { get; set; }
    }
}
