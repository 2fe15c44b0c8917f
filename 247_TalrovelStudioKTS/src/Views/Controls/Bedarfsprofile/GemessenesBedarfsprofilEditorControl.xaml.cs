/*
 * Code-behind for the editor control of a measured demand profile, derived from DialogUserControl.
 * Its layout and bindings come from the companion XAML, which InitializeComponent loads in the
 * constructor.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Talrovel.Util.WPF.Controls;
using Talrovel.Studio.KTS.Controls;
using Talrovel.Studio.KTS.Logic.Import;
using Talrovel.Studio.UI.WPF.Services;

namespace Talrovel.Studio.KTS.Views.Controls.Bedarfsprofile {
    /// <summary>
    /// Interaction logic for GemessenesBedarfsprofilEditorControl.xaml
    /// </summary>
    public partial class GemessenesBedarfsprofilEditorControl : UI.WPF.Views.Dialogs.DialogUserControl {

        #region c'tors

        public GemessenesBedarfsprofilEditorControl() {
            // Named XAML elements stay null until this call has run.
            this.InitializeComponent();
        }

        #endregion

        private System.IDisposable _waitCursor;
        private void DialogUserControl_Loaded(object sender, RoutedEventArgs e) {
        
        }

        private void HandleRoutedEvent(object s, RoutedEventArgs e) {
         
        }
    }
}
