/*
 * Gives LorrivanStrategyNetworkContainer items the result template, while all other items fall through
 * to the default template lookup.
 */
using System.Windows;
using System.Windows.Controls;
using Talrovel.Core.Dpni.Implementation.PotableWater.EntnahmeSimulation;

namespace Talrovel.Core.Dpni.Ui.Implementation.PotableWater.Simulation
{
    public class SimulationTemplateSelector : DataTemplateSelector
    {
        public DataTemplate SimulationResultTemplate { get; set; }

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            if (item is LorrivanStrategyNetworkContainer)
            {
                return SimulationResultTemplate;
            }

            // The base selector returns null, which lets WPF use its normal template resolution.
            return base.SelectTemplate(item, container);
        }
    }
}
