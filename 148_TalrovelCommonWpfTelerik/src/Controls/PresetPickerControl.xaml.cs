/*
 * Code-behind that only loads the XAML, whose combo box binds to Presets and SelectedPresetData on
 * the DataContext.
 */
using System.Windows.Controls;

namespace Talrovel.Common.WpfTelerik.Controls
{
    /// <summary>
    /// Interaction logic for PresetPickerControl.xaml
    /// </summary>
    public partial class PresetPickerControl : UserControl
    {
        public PresetPickerControl()
        {
            InitializeComponent();
        }
    }
}
