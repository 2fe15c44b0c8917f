/*
 * Picks a measure point's data template by its exact runtime type, not by an is-check, so a
 * subclass of either sensor type falls through to the base selector's result. A null item gets no
 * template, and a template property left unset yields null for its type.
 */
using Talrovel.Core.Simulation.Symbols.MeasurePoints;
using System.Windows;
using System.Windows.Controls;

namespace Talrovel.Core.Simulation.UI.WpfControls
{
    public class MeasurePointTemplateSelector : DataTemplateSelector
    {
        public DataTemplate TemperatureMeasuerPointTemplate { get; set; }
        public DataTemplate VolumeFlowMeasuerPointTemplate { get; set; }
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            if (item == null)
            {
                return null;
            }

            if (item.GetType() == typeof(TemperatureMeasurePoint))
            {
                return TemperatureMeasuerPointTemplate;
            }

            if (item.GetType() == typeof(VolumeFlowMeasurePoint))
            {
                return VolumeFlowMeasuerPointTemplate;
            }

            return base.SelectTemplate(item, container);
        }
    }
}
