/*
 * Wraps a control container as a menu entry. Its header is the control's display name, it is
 * collapsed while the container reports the control invalid, and its command asks CalculationViews
 * to show the control by ID.
 */
using System.Windows;
using System.Windows.Input;
using Talrovel.Common.ViewManagement;
using Talrovel.Ui.Wpf.Commands;

namespace Talrovel.Core.Calculation.Ui.Controls
{
    public class MenuItemViewModel
    {
        private readonly CalculationViews _calculationViews;
        private readonly IControlContainer _controlContainer;
        public MenuItemViewModel(CalculationViews calculationViews, IControlContainer controlContainer)
        {
            _calculationViews = calculationViews;
            _controlContainer = controlContainer;
            // The command's can-execute asks IsControlValid again on each query, matching the
            // Visibility rule.
            ShowControlCommand = new DelegateCommand(() => _calculationViews.ShowControl(ControlId), () => controlContainer.IsControlValid());
        }

        /// <summary>
        /// Visibility is computed on every read, and the class raises no change notification.
        /// </summary>
        public Visibility Visibility
        {
            get
            {
                if (_controlContainer.IsControlValid())
                    return Visibility.Visible;

                return Visibility.Collapsed;
            }
        }

        public ControlId ControlId => _controlContainer.ControlId;
        public string Header => ControlId.DisplayName;

        public ICommand ShowControlCommand { get; }
    }
}
