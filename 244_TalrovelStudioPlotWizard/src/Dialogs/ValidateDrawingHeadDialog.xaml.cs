/*
 * Code-behind for the drawing-head validation dialog, whose view model is its DataContext. The
 * second constructor runs InitializeComponent through this() before assigning DataContext.
 */
using System.Windows;
using System.Windows.Controls;
using Talrovel.Studio.PlotWizard.ViewModels.DrawingHeadValidation;

namespace Talrovel.Studio.PlotWizard.Dialogs
{
    public partial class ValidateDrawingHeadDialog
    {
        public ValidateDrawingHeadDialog()
        {
            InitializeComponent();
        }

        public ValidateDrawingHeadDialog(ValidateDrawingHeadDialogViewModel viewModel):this()
        {
            DataContext = viewModel;
        }

        /// <summary>
        /// The cast throws InvalidCastException if DataContext holds another type; a null
        /// DataContext gives null.
        /// </summary>
        public ValidateDrawingHeadDialogViewModel ViewModel => (ValidateDrawingHeadDialogViewModel)DataContext;
    }
}
