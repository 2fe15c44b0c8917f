/*
 * Code-behind for a TalrovelDialog bound to a CreateDachflaechenViewModel passed to its
 * constructor and read back through ViewModel.
 */
using Talrovel.Studio.Heizlast.ViewModels.CreateDachDialog;
using Talrovel.Ui.Wpf.Dialogs;
using System.Windows;

namespace Talrovel.Studio.Heizlast.Ui.Heizlast
{
    public partial class CreateDachflaechenDialog : TalrovelDialog
    {
        public CreateDachflaechenDialog()
        {
            this.InitializeComponent();
        }

        public CreateDachflaechenDialog(CreateDachflaechenViewModel viewModel) : this()
        {
            this.DataContext = viewModel;
        }
        
        /// <summary>
        /// The cast returns null when no view model was set, as with the parameterless constructor.
        /// It throws if DataContext holds an object of another type.
        /// </summary>
        public CreateDachflaechenViewModel ViewModel
        {
            get
            {
                return (CreateDachflaechenViewModel)this.DataContext;
            }

        }
    }
}
