/*
 * Holds the drawings offered in the drawing-head validation dialog and the drawing currently
 * selected. Both properties raise PropertyChanged only when the assigned value differs from the
 * stored one. The constructor preselects the first drawing.
 */
namespace Talrovel.Studio.PlotWizard.ViewModels.DrawingHeadValidation
{
    using System.Collections.Generic;
    using System.Linq;

    using Talrovel.Ui.Wpf.ViewModels;

    public class ValidateDrawingHeadDialogViewModel : TalrovelDialogViewModel
    {
        private ValidationDwgViewModel _selectedDwg;

        private IEnumerable<ValidationDwgViewModel> _availableDwgs;

        public ValidateDrawingHeadDialogViewModel(IEnumerable<ValidationDwgViewModel> validationDwgViewModels)
        {
            this.AvailableDwgs = validationDwgViewModels;
            // First() throws on an empty sequence, so the caller must pass at least one drawing.
            this.SelectedDwg = this.AvailableDwgs.First();
        }

        public IEnumerable<ValidationDwgViewModel> AvailableDwgs
        {
            get
            {
                return this._availableDwgs;
            }

            set
            {
                if (object.Equals(value, this._availableDwgs))
                {
                    return;
                }

                this._availableDwgs = value;
                this.OnPropertyChanged(nameof(this.AvailableDwgs));
            }
        }

        public ValidationDwgViewModel SelectedDwg
        {
            get
            {
                return this._selectedDwg;
            }

            set
            {
                // ValidationDwgViewModel does not override Equals, so this is a reference
                // comparison. Selecting the same instance again raises no notification.
                if (object.Equals(value, this._selectedDwg))
                {
                    return;
                }

                this._selectedDwg = value;
                this.OnPropertyChanged(nameof(this.SelectedDwg));
            }
        }
    }
}
