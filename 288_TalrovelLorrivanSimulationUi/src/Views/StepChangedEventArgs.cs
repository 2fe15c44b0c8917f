/*
 * Routed event arguments that carry an array of step numbers alongside the routed event handed to
 * the base class.
 */
using System.Windows;

namespace Talrovel.Lorrivan.Simulation.Ui.Views
{
    public class StepChangedEventArgs : RoutedEventArgs
    {
        public int[] StepNumbers { get; }
        public StepChangedEventArgs(RoutedEvent routedEvent, int[] stepNumbers) : base(routedEvent)
        {
            StepNumbers = stepNumbers;
        }
    }
}
