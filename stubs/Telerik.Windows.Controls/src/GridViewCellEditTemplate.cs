// Stand-in for Telerik UI for WPF: the edit template of a grid column, as the wastewater open-area grid (093) sets it
// in XAML; when set, the cell in edit mode shows the row's item through it in place of the text box.
using System.Windows;
using System.Windows.Controls;

namespace Telerik.Windows.Controls
{
    public partial class GridViewDataColumn
    {
        public DataTemplate CellEditTemplate { get; set; }

        protected override FrameworkElement GenerateEditingElement(DataGridCell cell, object dataItem) =>
            CellEditTemplate != null ? new ContentPresenter { Content = dataItem, ContentTemplate = CellEditTemplate } : base.GenerateEditingElement(cell, dataItem);
    }
}
