/*
 * Code-behind for the editor control of a normalized demand profile, derived from
 * DialogUserControl. Its layout and bindings come from the companion XAML, which
 * InitializeComponent loads in the constructor.
 */
using System.Windows;
using System.Windows.Controls;
using Talrovel.Amv.BedarfsProfile2007;
using Talrovel.KTS.Velocity.DomainData;
using Talrovel.Studio.KTS.ViewModels;
using Talrovel.Util.WPF.Controls;

namespace Talrovel.Studio.KTS.Views.Controls.Bedarfsprofile {
    /// <summary>
    /// Interaction logic for NormiertesBedarfsprofilEditorControl.xaml
    /// </summary>
    public partial class NormiertesBedarfsprofilEditorControl: UI.WPF.Views.Dialogs.DialogUserControl {

        #region c'tors

        public NormiertesBedarfsprofilEditorControl() {
            // Named XAML elements stay null until this call has run.
            this.InitializeComponent();
        }

        #endregion

        private readonly System.IDisposable _waitCursor;

        private void DialogUserControl_Loaded(object sender, RoutedEventArgs e) {
            
        }

        private void HandleRoutedEvent(object s, RoutedEventArgs e) {
        }
    }
}
