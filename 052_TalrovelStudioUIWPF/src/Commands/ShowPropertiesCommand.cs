/*
 * Shows whatever object the caller placed in SelectedObject in the property tool view; the command
 * stays disabled while SelectedObject is null.
 */
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.UI.WPF.Views;
using Talrovel.Studio.UI.WPF.Views.Intern;

namespace Talrovel.Studio.UI.WPF.Commands
{
    [CommandRegistration( "ShowProperties" )]
    public class ShowPropertiesCommand : StudioCommand
    {
        /// <summary>
        /// Must be set by the caller before the command can execute; it is passed to the tool view
        /// unchanged.
        /// </summary>
        public object SelectedObject { get; set; }

        public override bool CanExecute( object parameter )
        {
            return SelectedObject != null;
        }

        public override void ExecuteNonInteractive()
        {
            var toolview = MainWindow.Instance.ToolViews.GetView<PropertyView>();
            toolview.SelectedObject = SelectedObject;
            toolview.Show();
        }
    }
}
