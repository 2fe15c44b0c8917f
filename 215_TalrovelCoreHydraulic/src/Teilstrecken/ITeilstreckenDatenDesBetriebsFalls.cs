using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using System.Collections.Generic;


namespace Talrovel.Core.Hydraulic.Teilstrecken
{
    /// <summary>
    /// Registriert beim RohrnetzBauteil, dass die Berechnungsteile verschiedene Medien haben können.
    /// </summary>
    public interface IMediumBauteil
    {
        Medium Medium { get; set; }
    }
  
    /// <summary>
    /// Result object attached to section data; the reset methods let a recalculation drop
    /// flow-dependent or sized values without rebuilding the object.
    /// </summary>
    public interface ITeilstreckenErgebnis
    {
        /// <summary>
        /// Links the result to the operating-case data it belongs to.
        /// </summary>
        void SetTeilstreckenDatenDesBetriebsFalls(ITeilstreckenDatenDesBetriebsFalls teilstreckenDatenDesBetriebsFalls);

        void ResetVolumenstromabhängigeDaten();

        void ResetAusgelegteWerte();
    }

    /// <summary>
    /// Hält die Daten einer Teilstrecke. Die werden für einen speziellen BetriebsFall-Fall benötigt
    /// also ist es verknüpft mit Teilstrecke die BetriebsFälle besitzt, und Erzeuger bzw. Entnahmen besitzt.
    /// </summary>
    public interface ITeilstreckenDatenDesBetriebsFalls 
    {
        /// <summary>
        /// Section data exists once per section and operating case, so one section can carry
        /// different data for heating, circulation and so on.
        /// </summary>
        Teilstrecke Teilstrecke { get; }
        BetriebsFall BetriebsFall { get; }
        /// <summary>
        /// Settable because the flow direction depends on the operating case and is fixed only
        /// during the calculation.
        /// </summary>
        Fließrichtung Fließrichtung { get; set; }
        
        /// <summary>
        /// Neighbouring sections in the flow direction of this operating case.
        /// </summary>
        IEnumerable<Teilstrecke> EingehendeTeilstrecken { get; }
        IEnumerable<Teilstrecke> AbgehendeTeilstrecken { get; }
        VerzweigungsSegmentDaten GetVerzweigungsSegmentDaten(IVerzweigungsSegment verzweigungsSegment);
        /// <summary>
        /// Two reset levels: sized values versus values that depend only on the flow rate.
        /// </summary>
        void ResetAusgelegteWerte();
        void ResetVolumenstromabhängigeDaten();

        /// <summary>
        /// Das heißt, dieses Interface hat generische Get- Add- Clear-Methoden
        /// Ergebnisse sind sehr klein und meistens nur eine Handvoll, sodass man spart sich mehrere Verweise anzulegen.
        /// </summary>
        T GetErgebnis<T>()
            where T : ITeilstreckenErgebnis;

        /// <summary>
        /// Results are keyed by their type, so at most one result per type is expected to be
        /// stored.
        /// </summary>
        void AddErgebnis<T>(T ergebnisToAdd) where T : ITeilstreckenErgebnis;

        /// <summary>
        /// Löscht ein Ergebnis
        /// </summary>
        void ClearErgebnis<T>() where T : ITeilstreckenErgebnis;

        /// <summary>
        /// Löscht alle Ergebnisse in diesem Infoobjekt
        /// </summary>
        void ClearErgebnisse();

        /// <summary>
        ///     Versucht ein Ergebnisobjekt zu einem Datensatz zu finden 
        /// </summary>
        bool TryGetErgebnis<T>(out T ergebnis)
            where T : ITeilstreckenErgebnis;
    }
}
