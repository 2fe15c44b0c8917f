/*
 * Dialog shell for an EtagenGeneratorViewModel. The second constructor stores the view model as
 * DataContext, and ViewModel casts DataContext back, so it throws InvalidCastException if another
 * type was assigned.
 */
using Talrovel.Core.Pipework.Drawing.Ui.ViewModels.EtagenGenerators;
using Talrovel.Ui.Wpf.Dialogs;

namespace Talrovel.Core.Pipework.Drawing.Ui.Dialogs
{
    /// <summary>
    ///     Interaktionslogik für EtagenGeneratorDialog.xaml
    /// </summary>
    public partial class EtagenGeneratorDialog : TalrovelDialog
    {
        public EtagenGeneratorDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chains to the parameterless constructor so the XAML is loaded before DataContext is set.
        /// </summary>
        public EtagenGeneratorDialog(EtagenGeneratorViewModel viewModel)
            : this()
        {
            DataContext = viewModel;
        }

        public EtagenGeneratorViewModel ViewModel => (EtagenGeneratorViewModel)DataContext;
    }
}
