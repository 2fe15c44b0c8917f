using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms.Integration;

namespace Talrovel.Vdi3805.Editor.UI.Controls
{
    /// <summary>
    /// Shows the properties of SelectedObject (a VDI 3805 record) for editing, grouped by their
    /// categories, with the Windows Forms property grid. PropertyChanged tells when the user has
    /// changed a value.
    /// </summary>
    public class WpfPropertyGrid : UserControl
    {
        public static readonly DependencyProperty SelectedObjectProperty = DependencyProperty.Register(
            nameof(SelectedObject), typeof(object), typeof(WpfPropertyGrid),
            new PropertyMetadata(null, (d, e) => ((WpfPropertyGrid)d)._grid.SelectedObject = e.NewValue));

        private readonly System.Windows.Forms.PropertyGrid _grid = new System.Windows.Forms.PropertyGrid();

        public WpfPropertyGrid()
        {
            _grid.PropertyValueChanged += (s, e) => PropertyChanged?.Invoke(this, EventArgs.Empty);
            Content = new WindowsFormsHost { Child = _grid };
        }

        public object SelectedObject
        {
            get => GetValue(SelectedObjectProperty);
            set => SetValue(SelectedObjectProperty, value);
        }

        public event EventHandler PropertyChanged;
    }
}
