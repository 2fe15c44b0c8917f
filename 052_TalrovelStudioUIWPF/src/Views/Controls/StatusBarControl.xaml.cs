/*
 * Status bar whose DataContext is its IStatusBar view model. Assigning StatusBarViewModel
 * subscribes to the model's PropertyChanged, and each change then queues an empty dispatcher
 * action at Render priority.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Talrovel.Common.UiServices;
using Telerik.Windows.Controls;


namespace Talrovel.Studio.UI.WPF.Views.Controls
{
    /// <summary>
    /// Interaction logic for StatusBarControl.xaml
    /// </summary>
    public partial class StatusBarControl : System.Windows.Controls.Primitives.StatusBar
    {
        public IStatusBar StatusBarViewModel
        {
            get
            {
                return DataContext as IStatusBar;
            }
            set
            {
                // Subscribing happens only when the new value differs from the current
                // DataContext, so assigning the same model again adds no second handler.
                if (DataContext != value)
                {
                    value.PropertyChanged += value_PropertyChanged;
                    DataContext = value;
                }
            }
        }

        void value_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The queued action does nothing itself; BeginInvoke returns at once, and the
            // dispatcher runs the action at Render priority.
            Dispatcher.BeginInvoke(new System.Action(() => { }), DispatcherPriority.Render);
        }


        public StatusBarControl()
        {
            InitializeComponent();
        }

    }
}
