/*
 * Code-behind for the selection dialog. The collection constructor first loads the markup through
 * the parameterless one, then builds the view model and binds it. A double-click in the list
 * confirms the dialog the same way the OK command does.
 */
using System.Collections.Generic;
using System.Windows.Input;
using Talrovel.Core.Beschriftung.UI.ViewModels;
using Talrovel.Core.Isometric.Ui.ViewModels;

namespace Talrovel.Core.Beschriftung.UI.Views
{
    public partial class AbwassersystemAuswahlDialog 
    {
        public AbwassersystemAuswahlViewModel ViewModel { get; private set; }

        public AbwassersystemAuswahlDialog()
        {
            InitializeComponent();
        }

        public AbwassersystemAuswahlDialog(IEnumerable<AbwasserSystemViewModel> abwassersysteme) : this()
        {
            ViewModel = new AbwassersystemAuswahlViewModel(abwassersysteme);
            // Set after InitializeComponent, so the markup bindings resolve against this view
            // model.
            DataContext = ViewModel;
        }

        #region Control_OnMouseDoubleClick

        private void Control_OnMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Relies on ViewModel having been set by the collection constructor.
            ViewModel.OkCommand.Execute(null);
        }

        #endregion
    }
}
