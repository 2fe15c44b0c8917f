/*
 * Chooses a data template for network explorer items by their type: IAusgelegterFließweg,
 * IFließweg and Teilstrecke items each get the template held in the matching property, and any
 * other item gets null.
 */
using System.Windows;
using System.Windows.Controls;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Teilstrecken;

namespace Talrovel.Core.Hydraulic.UI.Common.Views.NetworkExplorer
{
    public abstract class NetworkItemTemplateSelector : DataTemplateSelector
    {
        public DataTemplate AusgelegterFließwegTemplate { get; set; }
        public DataTemplate AusgelegteTeilstreckeTemplate { get; set; }
        public DataTemplate FließwegTemplate { get; set; }

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            // Checked before IFließweg, so an item that implements both interfaces receives
            // AusgelegterFließwegTemplate.
            if (item is IAusgelegterFließweg)
            {
                return AusgelegterFließwegTemplate;
            }

            if (item is IFließweg)
            {
                return FließwegTemplate;
            }

            if (item is Teilstrecke)
            {
                return AusgelegteTeilstreckeTemplate;
            }

            // Any other item, including null, gets no template. The result is also null when the
            // matching template property was never set.
            return null;
        }
    }
}
