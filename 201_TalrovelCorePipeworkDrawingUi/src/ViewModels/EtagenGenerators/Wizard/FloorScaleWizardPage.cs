using System.Windows.Controls;
using Talrovel.Core.CadApi.DrawingInfos;

namespace Talrovel.Core.Pipework.Drawing.Ui.ViewModels.EtagenGenerators.Wizard
{
    /// <summary>
    /// Sub page of the drawings page for a new arrangement: the unit or scale the floor drawings
    /// are inserted with. Its value box reports binding errors here, and the page is valid while
    /// none is active.
    /// </summary>
    public class FloorScaleWizardPage : FloorWizardPage
    {
        private int _numberOfErrors;

        public FloorScaleWizardPage(MainFloorViewModel mainFloorViewModel) : base(mainFloorViewModel, "Maßstab der Grundrisse")
        {
        }

        /// <summary>
        /// Counts the value box's active errors: each added error raises the count, each removed
        /// one lowers it; the message of an added error is shown on the page.
        /// </summary>
        public void HandleValidationError(ValidationErrorEventArgs e)
        {
            if (e.Action == ValidationErrorEventAction.Added)
            {
                _numberOfErrors++;
                ErrorMessage = e.Error.ErrorContent?.ToString();
            }
            else
            {
                _numberOfErrors--;
                if (_numberOfErrors == 0)
                {
                    ErrorMessage = null;
                }
            }

            OnPropertyChanged(nameof(IsValid));
        }

        protected override bool IsPageValid() => _numberOfErrors == 0;

        protected override string GetSummaryText()
            => MainFloorViewModel.InsUnit == InsUnit.User
                ? string.Format("Die Grundrisse werden mit dem Faktor {0} eingefügt.", MainFloorViewModel.UserScaleValue)
                : string.Format("Die Grundrisse werden in der Einheit {0} eingefügt.", MainFloorViewModel.InsUnit);
    }
}
