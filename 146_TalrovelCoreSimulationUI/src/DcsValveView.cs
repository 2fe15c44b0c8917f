/*
 * Declares the simulation states None, Circulation and Flushing, plus two delegate types used as
 * callbacks for flowpath selection and object selection.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;

namespace Talrovel.Core.Simulation.UI
{
    public enum SimulationState
    {
        None,
        Circulation,
        Flushing
    }
}

// ReSharper disable once CheckNamespace
namespace Talrovel.Core.Simulation.UI.Views
{
    /// <summary>
    /// This delegate is used to trigger the FlowSplitterButtonClicked event
    /// </summary>
    public delegate void FlowSplitterButtonClickedDelegate(Events.SimulationSelectFlowpathEventArgs e);

    public delegate void SelectObject(object sender, SelectObjectEventArgs e);
}
