/*
 * Code-behind of a DialogUserControl dialog view; the constructor only loads its XAML through
 * InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;

namespace Talrovel.Studio.KTS.Views.Dialogs {
    /// <summary>
    /// Interaction logic for BedarfsKennzahlErmittlungView.xaml
    /// </summary>
    public partial class BedarfsKennzahlErmittlungView : UI.WPF.Views.Dialogs.DialogUserControl {

        #region c'tors

        public BedarfsKennzahlErmittlungView() {
            this.InitializeComponent();
        }

        #endregion
    }
}
