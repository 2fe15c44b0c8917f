/*
 * A grid column that builds its cells exactly as the base GridViewColumn does, returning the base
 * element unchanged.
 */
using System.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace Talrovel.Studio.UI.WPF.Views.Intern
{
    public class MediaButtonsColumn : GridViewColumn
    {
        public override FrameworkElement CreateCellElement(GridViewCell cell, object dataItem)
        {
            var fe = base.CreateCellElement(cell, dataItem);
            return fe;
        }
    }
}
