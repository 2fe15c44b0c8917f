using System;
using Talrovel.Core.Simulation.Symbols;

namespace Talrovel.Core.Simulation.UI.Views
{
    /// <summary>
    /// The object the user selected in a simulation view.
    /// </summary>
    public class SelectObjectEventArgs : EventArgs
    {
        public SelectObjectEventArgs(SimulationObject selectedObject)
        {
            SelectedObject = selectedObject;
        }

        public SimulationObject SelectedObject { get; }
    }
}
