using Talrovel.Core.PipeNetwork.Model.Bauteile;

using System;

namespace Talrovel.Core.PipeNetwork.Model
{
    /// <summary>
    /// EventArgs von Aktionen am Netzwerk
    /// </summary>
    public class NetworkEventArgs : EventArgs
    {
        /// <summary>
        /// Initialisiert eine neue Instanz der Talrovel.Core.PipeNetwork.Model.NetworkEventArgs Klasse
        /// </summary>
        /// <param name="bauteil">
        /// Editiertes Rohrnetzbauteil
        /// </param>
        public NetworkEventArgs(IRohrnetzBauteil bauteil)
        {
            // The property has a public setter, so handlers receiving these arguments can replace
            // the component that later handlers see.
            RohrnetzBauteil = bauteil;
        }
        
        /// <summary>
        /// Editiertes Rohrnetzbauteil
        /// </summary>
        public IRohrnetzBauteil RohrnetzBauteil { get; set; }
    }
}
