/*
 * Sheet 40 extension data: one list of grease-separator entries keyed by ArtikelNummer.
 */
using System.Collections.Generic;
using Talrovel.Common.Domaintypes.Geometrie;

namespace Talrovel.VDIErweiterungen.Model.Blatt40
{
    /// <summary>
    /// Erweiterungsdaten der Produkte von VDI 3805 Blatt40.
    /// </summary>
    public class Blatt40ErweiterungsDaten : BlattErweiterungsDaten
    {
        public List<FettabscheiderErweiterung> FettabscheiderErweiterungen { get; set; } = new List<FettabscheiderErweiterung>();
    }

    /// <summary>
    /// Aufstellung, Werkstoff und Inhalte eines Fettabscheiders.
    /// </summary>
    public class FettabscheiderErweiterung : TechnischeDatenErweiterung
    {
        public string Aufstellung { get; set; }

        public string Material { get; set; }

        /// <summary>
        /// The sludge-trap and grease-store volumes are nullable and may be absent, while
        /// GesamtInhalt is non-nullable and always holds a value, the default one when unset.
        /// </summary>
        public Volumen? SchlammfangInhalt { get; set; }

        public Volumen? FettspeicherInhalt { get; set; }

        public Volumen GesamtInhalt { get; set; }
    }
}
