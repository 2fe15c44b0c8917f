/*
 * Data classes for the sheet 29 extensions: four lists of per-article entries for venting valves,
 * transport pockets, fitting variants and pipes, each keyed by ArtikelNummer for merging.
 */
using System.Collections.Generic;

namespace Talrovel.VDIErweiterungen.Model.Blatt29
{
    /// <summary>
    /// Erweiterungsdaten der Produkte von VDI 3805 Blatt29.
    /// </summary>
    public class Blatt29ErweiterungsDaten : BlattErweiterungsDaten
    {
        public List<BelüftungsVentilDaten> BelüftungsVentilDaten { get; set; } = new List<BelüftungsVentilDaten>();

        public List<TransportTaschenDaten> TransportTaschenDaten { get; set; } = new List<TransportTaschenDaten>();

        public List<FormstückZusatzDaten> FormstückZusatzDaten { get; set; } = new List<FormstückZusatzDaten>();

        public List<RohrDaten> RohrDaten { get; set; } = new List<RohrDaten>();
    }

    public class BelüftungsVentilDaten : TechnischeDatenErweiterung
    {
        /// <summary>
        /// The nominal-size range is held as nullable ints, so either end can be absent.
        /// </summary>
        public int? VonNennweite { get; set; }
        public int? BisNennweite { get; set; }
    }

    public class FormstückZusatzDaten : TechnischeDatenErweiterung
    {
        /// <summary>
        /// Nullable even though the enum has Keine, so an absent variant (null) and an explicit
        /// Keine are distinct values.
        /// </summary>
        public FormstückZusatz? FormstückZusatz { get; set; }

        /// <summary>
        /// Nullable bool: true, false or not stated.
        /// </summary>
        public bool? Kraftschlüssig { get; set; }
    }

    public class RohrDaten : TechnischeDatenErweiterung
    {
        /// <summary>
        /// Medien, für die das Rohr zugelassen ist; leer heißt ohne Einschränkung.
        /// </summary>
        public List<Talrovel.Common.Domaintypes.Hydraulik.Medium> Media { get; set; } = new List<Talrovel.Common.Domaintypes.Hydraulik.Medium>();
    }

    public class TransportTaschenDaten : TechnischeDatenErweiterung
    {
        public Talrovel.Common.Domaintypes.Geometrie.Länge Höhe { get; set; }
    }
}
