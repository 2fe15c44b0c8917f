/*
 * Code-behind of a dialog user control derived from DialogUserControl. Its constructor calls
 * InitializeComponent, which loads the companion XAML and must run before any named element is
 * used.
 */
using System.Windows;
using System.Windows.Controls;
using Talrovel.Studio.Drawing.DrawingProperties;
using Talrovel.Studio.KTS.ViewModels;
using Talrovel.Studio.KTS.Views.Controls.Bedarfsprofile;
using Talrovel.Studio.KTS.Logic.Draw;

namespace Talrovel.Studio.KTS.Views.Controls {
    /// <summary>
    /// Interaction logic for BedarfsprofilVerwaltungControl.xaml
    /// </summary>
    public partial class BedarfsprofilVerwaltungControl: UI.WPF.Views.Dialogs.DialogUserControl {

      public BedarfsprofilVerwaltungControl() {
         InitializeComponent();
      }

      private void Button_Click_1(object sender, RoutedEventArgs e) {

      }

   }
}
