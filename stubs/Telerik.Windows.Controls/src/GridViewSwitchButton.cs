// Stand-in for Telerik UI for WPF: the switches of RadGridView for the button toggling its search row and for the
// column search editors, and the header alignment, name and cell template of a column, as the plot wizard's
// drawing-head check (244) sets them in XAML. The stand-in grid draws neither switch; it keeps them. The header
// alignment goes into the header style; a cell template, when set, shows each row's item in place of the text.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Telerik.Windows.Controls
{
    public partial class RadGridView
    {
        public bool IsSwitchButtonVisible { get; set; }

        public bool ShowColumnSearchEditors { get; set; }
    }

    public partial class GridViewDataColumn
    {
        public string UniqueName { get; set; }

        public DataTemplate CellTemplate { get; set; }

        protected override FrameworkElement GenerateElement(DataGridCell cell, object dataItem) =>
            CellTemplate != null ? new ContentPresenter { Content = dataItem, ContentTemplate = CellTemplate } : base.GenerateElement(cell, dataItem);

        private TextAlignment _headerTextAlignment;

        /// <summary>Alignment of the header text.</summary>
        public TextAlignment HeaderTextAlignment
        {
            get => _headerTextAlignment;
            set
            {
                _headerTextAlignment = value;
                var style = new Style(typeof(DataGridColumnHeader), HeaderStyle);
                style.Setters.Add(new Setter(Control.HorizontalContentAlignmentProperty,
                    value == TextAlignment.Center ? HorizontalAlignment.Center : value == TextAlignment.Right ? HorizontalAlignment.Right : HorizontalAlignment.Left));
                HeaderStyle = style;
            }
        }
    }
}
