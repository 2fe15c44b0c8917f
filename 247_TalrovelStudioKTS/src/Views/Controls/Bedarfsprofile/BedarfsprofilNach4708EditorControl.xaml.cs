/*
 * Code-behind for BedarfsprofilNach4708EditorControl, a DialogUserControl. Its constructor sets it
 * up through InitializeComponent, which builds the element tree declared in the companion XAML.
 */
using System.Windows;
using System.Windows.Controls;
using Talrovel.KTS.Services.Erfassung.Bedarfsprofil;
using Talrovel.KTS.Velocity.DomainData;
using Talrovel.Studio.KTS.ViewModels;
using Talrovel.Util.WPF.Controls;

namespace Talrovel.Studio.KTS.Views.Controls.Bedarfsprofile {
    /// <summary>
    /// Interaction logic for BedarfsprofilNach4708EditorControl.xaml
    /// </summary>
    public partial class BedarfsprofilNach4708EditorControl: UI.WPF.Views.Dialogs.DialogUserControl {

        #region c'tors

        public BedarfsprofilNach4708EditorControl() {
            this.InitializeComponent();
        }

        #endregion

        private void DialogUserControl_Loaded(object sender, RoutedEventArgs e) {

        }

    }
}
