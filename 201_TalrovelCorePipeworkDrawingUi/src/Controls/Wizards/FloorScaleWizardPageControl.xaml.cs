/*
 * Code-behind that forwards validation errors of the page's ValueTextbox to the
 * FloorScaleWizardPage held in DataContext.
 */
using Talrovel.Core.Pipework.Drawing.Ui.ViewModels.EtagenGenerators.Wizard;
using System.Windows;
using System.Windows.Controls;

namespace Talrovel.Core.Pipework.Drawing.Ui.Controls.Wizards
{
    /// <summary>
    /// Interaction logic for FloorScaleWizardPageControl.xaml
    /// </summary>
    public partial class FloorScaleWizardPageControl : UserControl
    {
        public FloorScaleWizardPageControl()
        {
            InitializeComponent();

            // Registered after InitializeComponent because ValueTextbox only exists once the XAML
            // has loaded.
            Validation.AddErrorHandler(ValueTextbox, OnValidationError);
        }

        private void OnValidationError(object sender, ValidationErrorEventArgs e)
        {
            // When DataContext is not a FloorScaleWizardPage, the error is ignored.
            var _ = DataContext as FloorScaleWizardPage;
            _?.HandleValidationError(e);
        }
    }
}
