/*
 * The component palette (namespace of the component library UI, which no part holds; written from
 * its caller, BauteilPaletteController): the view model's components by name, narrowed by the
 * text typed above them.
 */
using System.Windows.Controls;
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.BauteilLibrary.UI.ViewModels;

namespace Talrovel.Core.BauteilLibrary.UI.Views
{
    public partial class SearchableBauteilPaletteControl : UserControl
    {
        public SearchableBauteilPaletteControl()
        {
            InitializeComponent();
        }

        public BauteilLibraryViewModel BauteilLibraryViewModel { get; set; }

        private void SearchBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            var text = SearchBox.Text;
            ComponentList.Items.Filter = string.IsNullOrEmpty(text)
                ? null
                : c => ((IComponent) c).Name?.IndexOf(text, System.StringComparison.OrdinalIgnoreCase) >= 0;
        }
    }
}
