/*
 * A panel that exposes an ICommands object as the bindable Commands dependency property. It only
 * stores the value: there is no change callback, and with no default metadata it stays null until
 * set.
 */
using System.Windows;
using System.Windows.Controls;
using Talrovel.Common.Commands;

namespace Talrovel.Studio.UI.WPF.Views.Controls
{
    public partial class CommandPanel
    {
        public static readonly DependencyProperty CommandsProperty = DependencyProperty.Register("Commands", typeof(ICommands), typeof(CommandPanel));

        public CommandPanel()
        {
            InitializeComponent();
        }

        public ICommands Commands
        {
            get { return (ICommands)GetValue(CommandsProperty); }
            set { SetValue(CommandsProperty, value); }
        }
    }
}
