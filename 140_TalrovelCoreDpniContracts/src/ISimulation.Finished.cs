using System;

namespace Talrovel.Core.Dpni.Contracts
{
    public partial interface ISimulation
    {
        /// <summary>
        /// Raised when the simulation of every container of the network has finished (the labelling panel then updates
        /// the labels).
        /// </summary>
        event EventHandler AllContainersFinishedSimulation;
    }
}
