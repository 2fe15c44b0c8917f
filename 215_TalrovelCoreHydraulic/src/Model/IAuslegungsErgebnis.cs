using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using System.Collections.Generic;


namespace Talrovel.Core.Hydraulic.Model
{
    /// <summary>
    /// Enthält die ermittelte Systemkomponenten eines RohrnetzBauteil und die Verweise auf die Einzelteile
    /// Interface IAuslegungsErgebnis 
    /// </summary>
    public interface IAuslegungsErgebnis    
    {
        /// <summary>
        /// Settable flag that the design run finished; the collections may be partial when it is
        /// false.
        /// </summary>
        bool HasBeenComputedSuccessfully { get; set; }

        /// <summary>
        /// == AlleTeilstrecken - nicht ermittelte Teilstrecken.
        /// </summary>
        IEnumerable<Teilstrecke> Teilstrecken { get; }

        /// <summary>
        /// Alle Teilstrecken die ermittelt worden sind.
        /// </summary>
        IEnumerable<Teilstrecke> AlleTeilstrecken { get; }

        /// <summary>
        /// Only sized flow paths are exposed here.
        /// </summary>
        IEnumerable<IAusgelegterFließweg> Fließwege { get; }

        IEnumerable<IRohrnetzBauteil> Bauteile { get; }

        /// <summary>
        /// Sucht die Teilstrecke die das Einbauteil enthält.
        /// Wichtig: Diese Methode soll auch nach !!nicht-ermittelten!! Teilstrecken suchen
        /// </summary>
        Teilstrecke GetTeilstrecke(Einbauteil einbauteil);

        /// <summary>
        /// Sucht die Teilstrecke die das Einbauteil enthält.
        /// Wichtig: Diese Methode soll auch nach !!nicht-ermittelten!! Teilstrecken suchen
        /// </summary>
        Teilstrecke[] GetTeilstrecken(IRohrnetzBauteil bauteil);

        /// <summary>
        /// Sections lying on the least favourable flow paths, which govern the pump head.
        /// </summary>
        IEnumerable<Teilstrecke> GetTeilstreckenVonUngünstigstenFließwegen();

        /// <summary>
        /// Gibt den ungünstigeren Fließweg zurück.
        /// </summary>
        ITeilstreckenFolge GetUngünstigstenFließweg(ITeilstreckenFolge referenzFließweg);

        /// <summary>
        /// alle Folgen.
        /// </summary>
        IEnumerable<ITeilstreckenFolge> TeilstreckenFolgen { get; }

        /// <summary>
        /// Sucht die Folge anhand der Laufenden Nummer.
        /// Kann falls keine Folge an der Stelle ist null sein.
        /// </summary>
        ITeilstreckenFolge TryGetTeilstreckenFolge(int laufendeNummer);

        /// <summary>
        /// Gibt die Laufende Nummer zurück.
        /// </summary>
        int? TryGetLaufendeNummer(ITeilstreckenFolge teilstreckenFolge);


     
        /// <summary>
        /// Im Prinzip die Umkehrung von IsNetworkSource, IsNetworkSink und IsBauteilCollectionDrawing :
        /// Wenn man a) einen Anschluss hat b) es mehrere Felder gibt
        /// so wäre die Zeichnung weder eine IsNetworkSink (ähem Senke) noch eine IsNetworkSource (Quelle) noch eine Sammelzeichnung.
        /// 
        /// Eine Quelle ist die Quelle von Vor- und Rücklauf, d.h. ein Netzwerkbauteil ist die Quelle, aus der aber
        /// Dann Umwege gehen
        /// 
        /// Schematische Zeichnung
        /// sollte nicht ermittelt werden
        /// </summary>
        bool IsNetworkSourceSchematicDrawing { get; }
    }
}
