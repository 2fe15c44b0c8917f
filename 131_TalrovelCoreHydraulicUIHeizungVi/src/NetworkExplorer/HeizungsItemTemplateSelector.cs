/*
 * Picks the item template for a network explorer entry by testing the item's runtime type against
 * four element kinds and returning the matching template property. Any other item goes to the base
 * selector.
 */
using System.Windows;
using Talrovel.Core.Hydraulic.Heizung.Model;
using Talrovel.Core.Hydraulic.UI.Common.Views.NetworkExplorer;

// ReSharper disable CheckNamespace

namespace Talrovel.Core.Hydraulic.UI.Heizung.Views.NetworkExplorer
// ReSharper restore CheckNamespace
{
    internal class HeizungsItemTemplateSelector : NetworkItemTemplateSelector
    {
        public DataTemplate ThermischeZirkulationsAnlageTemplate { get; set; }
        public DataTemplate ThermischesVerteilsystemTemplate { get; set; }
        public DataTemplate HydraulischerKreisTemplate { get; set; }
        public DataTemplate MischerSchaltungsTemplate { get; set; }

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            // The tests run in this order and the first match wins, so an item that implements
            // several of these types gets the template of the earliest check.
            if(item  is IThermischesVerteilsystem)
                return ThermischesVerteilsystemTemplate;
            if(item  is IThermischeZirkulationsAnlage)
                return ThermischeZirkulationsAnlageTemplate;
            if (item is IHydraulischerKreis)
                return HydraulischerKreisTemplate;

            if (item is MischerSchaltung)
                return MischerSchaltungsTemplate;



            return base.SelectTemplate(item, container);
        }
    }
}
