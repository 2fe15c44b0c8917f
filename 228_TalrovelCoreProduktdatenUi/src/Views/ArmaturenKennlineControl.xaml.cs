/*
 * Code-behind for a chart with a product picture annotation; it exposes its DataContext as an
 * ArmaturenKennlinieViewModel and can report property changes to bindings.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Controls;
using Talrovel.Common.WPF.Annotations;
using Talrovel.Core.Produktdaten.Ui.ViewModels;
using Telerik.Windows.Controls.ChartView;

namespace Talrovel.Core.Produktdaten.Ui.Views
{
    public partial class ArmaturenKennlineControl : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        
        public ArmaturenKennlineControl()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The as-cast gives null for any other DataContext, so the properties below fall back to
        /// defaults.
        /// </summary>
        public ArmaturenKennlinieViewModel ViewModel => DataContext as ArmaturenKennlinieViewModel;

        /// <summary>
        /// Shows the picture until a view model says otherwise.
        /// </summary>
        public bool IsProduktbildVisible => ViewModel?.IsProduktbildVisible ?? true;

        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
