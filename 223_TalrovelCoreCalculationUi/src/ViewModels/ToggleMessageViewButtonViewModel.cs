/*
 * Holds the information, warning and error counts behind a message button and exposes a command
 * that runs an action supplied by the caller. Each count feeds a flag that is true when the count
 * is above zero, plus a localized text formatted with that count. Setting any count raises a
 * property-change notification.
 */
using System;
using Talrovel.Core.Calculation.Ui.Properties;
using Talrovel.Ui.Wpf.Commands;
using Talrovel.Ui.Wpf.ViewModels;

namespace Talrovel.Core.Calculation.Ui.ViewModels {
    public class ToggleMessageViewButtonViewModel : ViewModelBase {
        public ToggleMessageViewButtonViewModel(Action showMessageControl) {
            // The view model never opens the message view itself; invoking the command runs
            // whatever action the constructor received.
            ShowMessageViewCommand = new DelegateCommand(showMessageControl);
        }

        public System.Windows.Input.ICommand ShowMessageViewCommand { get; set; }

        #region property field

        private int _informationMessageCount;
        private int _warningMessageCount;
        private int _errorMessageCount;

        #endregion

        /// <summary>
        /// Zero and negative counts both read as false, so these flags only mark counts of at least
        /// one.
        /// </summary>
        public bool HasInformations => InformationMessageCount > 0;

        public bool HasWarnings => WarningMessageCount > 0;

        public bool HasErrors => ErrorMessageCount > 0;

        public int InformationMessageCount {
            get { return _informationMessageCount; }
            set {
                _informationMessageCount = value;
                OnPropertyChanged("");
            }
        }

        /// <summary>
        /// Computed on every read: the current count is passed into the localized format text, so
        /// with a count of 3 the text's placeholder receives 3.
        /// </summary>
        public string InformationMessage => string.Format(Resources.ToggleMessageViewButtonVM_InformationMessage, InformationMessageCount);

        public int WarningMessageCount {
            get { return _warningMessageCount; }
            set {
                _warningMessageCount = value;
                OnPropertyChanged("");
            }
        }

        public string WarningMessage => string.Format(Resources.ToggleMessageViewButtonVM_WarningMessage, WarningMessageCount);

        public int ErrorMessageCount {
            get { return _errorMessageCount; }
            set {
                _errorMessageCount = value;
                OnPropertyChanged("");
            }
        }

        public string ErrorMessage => string.Format(Resources.ToggleMessageViewButtonVM_ErrorMessage, ErrorMessageCount);
    }
}
