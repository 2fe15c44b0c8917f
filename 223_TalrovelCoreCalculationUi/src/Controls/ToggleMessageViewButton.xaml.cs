/*
 * Code-behind for a user control whose XAML declares no content. It only loads the markup and
 * exposes its DataContext as the toggle view model.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Talrovel.Core.Calculation.Ui.ViewModels;

namespace Talrovel.Core.Calculation.Ui.Controls
{
    /// <summary>
    /// Interaktionslogik für ToggleMessageViewButton.xaml
    /// </summary>
    public partial class ToggleMessageViewButton : System.Windows.Controls.UserControl
    {
        public ToggleMessageViewButton()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The cast throws when DataContext is another type, and a null DataContext gives null.
        /// </summary>
        public ToggleMessageViewButtonViewModel ViewModel => (ToggleMessageViewButtonViewModel)DataContext;
    }
}
