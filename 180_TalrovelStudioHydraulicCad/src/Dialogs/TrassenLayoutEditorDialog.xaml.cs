/*
 * Code-behind for the trace layout editor. The view model passed to the constructor becomes the
 * DataContext, and AddTrasseCommand reads and writes the layout through ViewModel.
 */
using System.Windows;
using System.Windows.Controls;
using Talrovel.Studio.Hydraulic.Cad.ViewModels;
using Talrovel.Studio.Hydraulic.Cad.Entities;
using Talrovel.Studio.Hydraulic.Cad.Properties;
using Talrovel.Studio.Hydraulic.Cad.Services;
using Talrovel.Common.WPF.Dialogs;
using Talrovel.Ui.Wpf.Dialogs;
using Talrovel.Core.CadApi.Extensions;

namespace Talrovel.Studio.Hydraulic.Cad.Dialogs
{
    public partial class TrassenLayoutEditorDialog : TalrovelDialog
    {
        public TrassenLayoutEditorDialog()
        {
            InitializeComponent();
        }

        public TrassenLayoutEditorDialog(TrassenLayoutEditorViewModel viewModel) : this()
        {
            DataContext = viewModel;
        }

        /// <summary>
        /// Hard cast of DataContext: returns null after the parameterless constructor if no
        /// DataContext is set, and throws for a view model of another type.
        /// </summary>
        public TrassenLayoutEditorViewModel ViewModel
        {
            get { return (TrassenLayoutEditorViewModel)DataContext; }
        }
    }
}
