/*
 * Docks a command text box at the bottom and, on Enter, pushes its text into a fresh view model
 * that queues the command and clears the box.
 */
using System.Windows.Controls;
using System.Windows.Input;
using Talrovel.Studio.UI.WPF.Views;

namespace Talrovel.Studio.Commandline
{
    [Talrovel.Studio.Engine.Perspectives.ToolViewBehavior]
    public partial class CommandlineView : ToolView
    {
        public CommandlineView() :
            base((Talrovel.Studio.UI.WPF.Views.ViewDockingLocation)ViewDockingLocation.ToolBottom, true)
        {
            InitializeComponent();

            this.DataContext = new CommandlineViewModel();


            CommandTextBox.PreviewKeyDown += CommandTextBox_PreviewKeyDown;
        }

        private void CommandTextBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key != Key.Enter)
                return;

            // The Text binding otherwise writes back only when the box loses focus, so this
            // explicit push is what makes Enter submit the command.
            var binding = CommandTextBox.GetBindingExpression(TextBox.TextProperty);
            if (binding != null)
                binding.UpdateSource();
        }
    }
}
