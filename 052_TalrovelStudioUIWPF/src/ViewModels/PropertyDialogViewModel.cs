/*
 * Dialog view model whose only addition is a header text; it raises a property change only when
 * the new value differs from the stored one.
 */
using Talrovel.Ui.Wpf.ViewModels;

namespace Talrovel.Studio.UI.WPF.ViewModels
{
    public class PropertyDialogViewModel : TalrovelDialogViewModel
    {
        private string _headerText;
        public string HeaderText
        {
            get { return _headerText; }

            set
            {
                // unveränderte Werte nicht erneut setzen
                if (_headerText == value)
                {
                    return;
                }

                _headerText = value;
                OnPropertyChanged(nameof(HeaderText));
            }
        }
    }
}
