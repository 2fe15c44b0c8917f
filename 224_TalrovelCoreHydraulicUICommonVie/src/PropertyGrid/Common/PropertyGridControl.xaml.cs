using Telerik.Windows.Controls;

namespace Talrovel.Core.Hydraulic.UI.Common.Views.PropertyGrid.Common
{
    /// <summary>
    /// The property grid that the component and section grids derive from (they call its
    /// InitializeComponent): it edits Item, one editor view model or an array of them, with a
    /// property definition for each of their properties.
    /// </summary>
    public partial class PropertyGridControl : RadPropertyGrid
    {
        public PropertyGridControl()
        {
            InitializeComponent();
        }
    }
}
