using Talrovel.Core.Simulation.Network;

namespace Talrovel.Core.Simulation.UI.Views
{
    /// <summary>
    /// The button above a flow path's bar in the circulation view: a double click on it opens the flow splitter detail view of the flow path.
    /// </summary>
    public class DcsFlowSplitterButton
    {
        public DcsFlowSplitterButton(Flowpath flowpath)
        {
            Flowpath = flowpath;
        }

        public Flowpath Flowpath { get; }
    }
}
