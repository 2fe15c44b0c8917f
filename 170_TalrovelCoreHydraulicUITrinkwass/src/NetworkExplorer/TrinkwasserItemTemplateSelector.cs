/*
 * Picks the tree-item template for drinking-water circulation nodes and hands every other item to
 * the shared network-explorer selector.
 */
using System.Windows;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.UI.Common.Views.NetworkExplorer;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.Views.NetworkExplorer
{
    internal class TrinkwasserItemTemplateSelector : NetworkItemTemplateSelector
    {
        public DataTemplate TrinkwasserZirkulationsAnlageTemplate { get; set; }
        public DataTemplate TrinkwasserZirkulationsKreisTemplate { get; set; }
        /// <summary>
        /// Checks the plant type before the circuit type, so an item implementing both gets the
        /// plant template; an unset template property yields null.
        /// </summary>
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            if (item is ITrinkwasserZirkulationsAnlage)
            {
                return TrinkwasserZirkulationsAnlageTemplate;
            }
            if (item is ITrinkwasserZirkulationsKreis)
            {
                return TrinkwasserZirkulationsKreisTemplate;
            }
            return base.SelectTemplate(item, container);
        }
    }
}
