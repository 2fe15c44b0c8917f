/*
 * Carries progress reports: each args object holds a fixed description and a public Cancel field
 * that a handler may set for the raiser to read back.
 */
using System;


namespace Talrovel.Core.Simulation.Contracts.Events
{

    public class SimulationProgressEventArgs : EventArgs
    {

        #region Public Fields

        // Wird die Berechnung abgebrochen?
        public bool Cancel;

        #endregion

        #region Properties

        // Beschreibung
        public string Description { get; }

        #endregion

        #region Constructor

        public SimulationProgressEventArgs(string description)
        {
            Description = description;
        }

        #endregion

    }

    /// <summary>
    /// Unlike EventHandler, this delegate passes no sender, only the args object.
    /// </summary>
    public delegate void SimulationProgressDelegate(SimulationProgressEventArgs e);



}
