/*
 * Wraps a simulation container for display in a list, exposing a name, a picture and an icon for
 * the current run state. The constructor subscribes to the container's StateChanged event. Each
 * change raises PropertyChanged so that bindings re-read StateImage, which works out the state
 * again from the container's flags on every read. Dispose must be called to detach that handler.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Media.Imaging;
using Talrovel.Core.Dpni.Implementation.PotableWater;

namespace Talrovel.Core.Dpni.Ui.Implementation.PotableWater.Simulation
{
    public class SimulationObject : INotifyPropertyChanged, IDisposable
    {
        public SimulationObject(string name, BitmapImage image, ISimulationContainer simulationContainer)
        {
            Name = name;
            Image = image;
            SimulationContainer = simulationContainer;

            SimulationContainer.StateChanged += SimulationContainerStateChanged;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public BitmapImage Image { get; }

        public string Name { get; }

        public ISimulationContainer SimulationContainer { get; }

        public BitmapImage StateImage
        {
            get
            {
                // Nothing is cached, so the icon always matches the container's flags at the
                // moment of the read.
                switch (GetSimulationState())
                {
                    case SimulationState.NotSimulated:
                        return _doNothing;

                    case SimulationState.InProgress:
                        // A running simulation shows no icon at all.
                        return null;

                    case SimulationState.SimulatedWithErrors:
                        return _errorImage;

                    case SimulationState.Simulated:
                        return _successImage;
                    default:
                        // Any other enum value falls back to the error icon.
                        return _errorImage;
                }
            }
        }

        private readonly BitmapImage _errorImage = new BitmapImage(
            new Uri(
                "pack://application:,,,/Talrovel.Core.Dpni.Ui.Implementation;component/Images/Error_16_rot.png",
                UriKind.Absolute));
        private readonly BitmapImage _successImage = new BitmapImage(
            new Uri(
                "pack://application:,,,/Talrovel.Core.Dpni.Ui.Implementation;component/Images/check.png",
                UriKind.Absolute));
        private readonly BitmapImage _doNothing = new BitmapImage(
            new Uri(
                "pack://application:,,,/Talrovel.Core.Dpni.Ui.Implementation;component/Images/clock.png",
                UriKind.Absolute));

        protected SimulationState GetSimulationState()
        {
            // This is checked first, so a running simulation shows as in progress even if it still
            // holds an earlier result or errors.
            if (SimulationContainer.GetIsSimulationRunning())
            {
                return SimulationState.InProgress;
            }

            if (
                SimulationContainer.HasResult)
            {
                // A result counts as failed if errors are flagged or an exception is stored, even
                // when the result itself exists.
                if (SimulationContainer.HasErrors || SimulationContainer.SimulationException != null)
                {
                    return
                        SimulationState.SimulatedWithErrors;
                }

                return
                    SimulationState.Simulated;
            }

            // Errors without any result still report failure instead of NotSimulated.
            if (SimulationContainer.HasErrors)
            {
                return SimulationState.SimulatedWithErrors;
            }

            return SimulationState.NotSimulated;
        }

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public void Dispose()
        {
            // Detaches the handler so the container no longer holds a reference to this object and
            // stops triggering its notifications.
            SimulationContainer.StateChanged -= SimulationContainerStateChanged;
        }

        private void SimulationContainerStateChanged(object sender, EventArgs e)
        {
            // An empty property name tells WPF bindings that every property changed, which
            // refreshes StateImage.
            OnPropertyChanged(string.Empty);
        }
    }
}
