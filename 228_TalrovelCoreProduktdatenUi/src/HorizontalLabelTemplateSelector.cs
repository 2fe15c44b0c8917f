/*
 * Picks the horizontal axis label template: SelectTemplate ignores both item and container and
 * always returns AlphaNumericTemplate, which stays null until it is set.
 */
using System.Windows;
using System.Windows.Controls;

namespace Talrovel.Core.Produktdaten.Ui
{
    /// <summary>Clase para el DataTemplate del X-Axis-Label</summary>
    public class HorizontalLabelTemplateSelector : DataTemplateSelector
    {
        /// <summary>Template para el AlphaNumericTemplate</summary>
        public DataTemplate AlphaNumericTemplate { get; set; }
        
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            return AlphaNumericTemplate;
        }
    }
}
