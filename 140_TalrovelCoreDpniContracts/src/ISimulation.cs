/*
 * Declares the network simulation contract: run Simulate, save or load parameters and whole state
 * by file name, and observe IsSimulated through SimulatedStateChanged.
 */
using System;

namespace Talrovel.Core.Dpni.Contracts
{
    /// <summary>
    /// Stellt die Schnittstelle der Netzsimulation dar
    /// </summary>
    public partial interface ISimulation
    {
        bool IsSimulated { get; }


        void Simulate();


        void SaveParameter(string filename);

        void LoadParameter(string filename);


        void Load(string filename);

        void Save(string filename);


        event EventHandler SimulatedStateChanged;
    }
}
