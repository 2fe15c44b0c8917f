/*
 * Chooses a cell style from an item's material cost. Items that are not StückViewModel get no
 * style (null). A nonzero cost gets the default style. A cost equal to zero, such as 0.00m, gets
 * the zero style.
 */
using Talrovel.Core.Partslist.UI.ViewModels;
using System.Windows;
using System.Windows.Controls;

namespace Talrovel.Core.Partslist.UI.Views.Controls
{
    public class MaterialKostenStyle : StyleSelector
    {
        public override Style? SelectStyle(object item, DependencyObject container)
        {
            if (item is not StückViewModel)
            {
                return null;
            }
            return (item as StückViewModel).MaterialKosten != decimal.Zero ? DefaultMaterialKostenStyle : ZeroMaterialKostenStyle;
        }

        public Style? DefaultMaterialKostenStyle { get; set; }

        public Style? ZeroMaterialKostenStyle { get; set; }
    }
}
