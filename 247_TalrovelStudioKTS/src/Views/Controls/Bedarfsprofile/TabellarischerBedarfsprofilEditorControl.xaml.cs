/*
 * Code-behind for the tabular demand-profile editor, a DialogUserControl. Its constructor loads
 * the element tree declared in the companion XAML through InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;
using Talrovel.Studio.KTS.Controls;

namespace Talrovel.Studio.KTS.Views.Controls.Bedarfsprofile {
    /// <summary>
    /// Interaction logic for TabellarischerBedarfsprofilEditorControl.xaml
    /// </summary>
    public partial class TabellarischerBedarfsprofilEditorControl: UI.WPF.Views.Dialogs.DialogUserControl {

        #region c'tors

        public TabellarischerBedarfsprofilEditorControl() {
            this.InitializeComponent();
        }

        #endregion

        private void DialogUserControl_Loaded(object sender, RoutedEventArgs e) {
         
        }
    }
}
