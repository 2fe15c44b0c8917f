/*
 * Base WPF control that hosts a Windows Forms control and redraws it when a bound simulation core
 * reports progress, a state change or a stop. Derived controls call SetSimulationCore and
 * SetControl whenever their selection changes, and each of the three core events ends in Refresh.
 */
using System.Windows.Controls;
using Talrovel.Core.Simulation.Contracts.Events;

namespace Talrovel.Core.Simulation.UI.WpfControls;

public class SimulationControl : UserControl
{
    private System.Windows.Forms.Control _control;
    private SimulationCore _simulationCore;

    public virtual void Refresh()
    {
        // Dispatcher.Invoke runs the redraw synchronously on this control's UI thread, so the
        // raising thread waits for it. Nothing happens until a control has been set.
        Dispatcher.Invoke(() => { _control?.Refresh(); });
    }

    protected void SetControl(System.Windows.Forms.Control control)
    {
        _control = control;
    }

    protected void SetSimulationCore(SimulationCore simulationCore)
    {
        // Passing the current core again does nothing. Otherwise the old core is detached before
        // the new one is attached, so a replaced core no longer triggers refreshes, and null only
        // detaches.
        if (ReferenceEquals(_simulationCore, simulationCore))
        {
            return;
        }

        if (_simulationCore != null)
        {
            _simulationCore.Progress -= _simulationCore_Progress;
            _simulationCore.SimulationStoped -= _simulationCore_SimulationStoped;
            _simulationCore.SimulatedStateChanged -= _simulationCore_SimulatedStateChanged;
        }

        _simulationCore = simulationCore;

        if (_simulationCore != null)
        {
            _simulationCore.Progress += _simulationCore_Progress;
            _simulationCore.SimulationStoped += _simulationCore_SimulationStoped;
            _simulationCore.SimulatedStateChanged += _simulationCore_SimulatedStateChanged;
        }
    }

    private void _simulationCore_Progress(SimulationProgressEventArgs e)
    {
        Refresh();
    }

    private void _simulationCore_SimulatedStateChanged(object sender, global::System.EventArgs e)
    {
        Refresh();
    }

    private void _simulationCore_SimulationStoped(object sender, global::System.EventArgs e)
    {
        Refresh();
    }
}
