using System;

namespace Talrovel.Core.Dpni.Implementation.PotableWater
{
    /// <summary>
    /// Repräsentiert einen Container, der den Inhalt einer Runner-Implementierung
    /// entgegen nimmt und diesen auf Anforderung interpretiert.
    /// Eine feste Vereinbarung über die Art des durch den jeweiligen Runner entgegengenommenen Inhalt besteht nicht.
    /// </summary>
    public interface ISimulationContainer
    {
        /// <summary>
        /// Liefert den Namen des Simulationsergebnisses.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Ermittelt die aktuelle Statusmeldung.
        /// </summary>
        string StatusMessage { get; }

        /// <summary>
        /// Tritt ein, wenn der Status wechselt.
        /// </summary>
        event EventHandler StateChanged;

        /// <summary>
        /// Ermittelt, ob eine Simulationsergebnis vorliegt.
        /// </summary>
        bool HasResult { get; }
        
        /// <summary>
        /// Liefert eine Exception, falls bei der Simulation ein Fehler aufgetreten ist (Fatal Error).
        /// Anderenfalls null.
        /// </summary>
        object SimulationException { get; }

        /// <summary>
        /// Ermittelt, ob die Simulation Fehler enthält.
        /// </summary>
        bool HasErrors { get; }

        /// <summary>
        /// Ermittelt, ob die Simulation läuft.
        /// </summary>
        /// <returns><c>true</c>, wenn das der Fall ist, ansonsten <c>false</c>.</returns>
        bool GetIsSimulationRunning();
    }
}
