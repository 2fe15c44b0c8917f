using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using System.Collections.Generic;

namespace Talrovel.Core.Hydraulic.Fließwege
{
    /// <summary>
    /// TeilstreckenFolgen bestehen aus einer eindeutigen ID, und bestehen aus mindestens einer TEilstrecke.
    /// </summary>
    public interface ITeilstreckenFolge
    {
        /// <summary>
        /// alle Teilstrecken dieser Folge in Fließrichtung.
        /// </summary>
        IEnumerable<Teilstrecke> TeilstreckenInFließrichtung { get; }

        /// <summary>
        /// Unique id of the sequence.
        /// </summary>
        string Id { get; }
    }

    /// <summary>
    /// Fließwege bestehen aus einem eindeutigen Namen (der nur zur Gestaltung da ist) und mehreren Bauteilen.
    /// </summary>
    public interface IFließweg:ITeilstreckenFolge
    {
        /// <summary>
        /// Display name only; identification goes through FließwegId.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Sections of the flow path, separate from TeilstreckenInFließrichtung of the base
        /// interface.
        /// </summary>
        IEnumerable<Teilstrecke> Teilstrecken { get; }

        IEnumerable<IRohrnetzBauteil> Bauteile { get; }

        /// <summary>
        /// Muss die Laufende Nummer aufm Fließweg zur Anzeige beinhalten
        /// (zwischen 0 und Anzahl aller AusgelegterFließweg-1)
        /// </summary>
        int LaufendeNummer { get; set; }

        /// <summary>
        /// Gibt an aus welchem Medientyp der Fließweg besteht
        /// </summary>
        Medium Medium { get; }

        /// <summary>
        /// Gibt die gesamte Länge
        /// </summary>
        Länge Länge { get; }

        /// <summary>
        /// Identifier of the flow path, distinct from the display name and the running number.
        /// </summary>
        string FließwegId { get; }

        /// <summary>
        /// Diese Eigenschaft gibt an, welches der Config-Wert ist
        /// Ist Backward-Kompatibilität wichtig so ist der Standardwert true
        ///  
        /// Im Berechnungsdateikopf wird in der Zeile der Fließwegnummer dieser Config-Wert evaluiert.
        /// Ist der Config-wert false, und man will aber trotzdem die Fließweg-nummer drin haben, so ist der Wert in der Zeile der Fließwegnummer das Minus-Zeichen
        /// Damit ist sichergestellt, dass Drucksteigerungsanlagen korrekte Fließwegnummer angeben
        /// </summary>
        bool IstFließwegNummerFürAnwenderUnsichtbar { get; }
    }
}
