/*
 * Registers a hidden command named EditProduktFolgenCommand on ShowDialogCommand for
 * ProduktFolgenEditorDialog, and sets it to run asynchronously with a progress indicator.
 */
using Talrovel.Studio.UI.WPF;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.UI.WPF.Commands.Hidden;
using Talrovel.Studio.ProduktFolgenEditor.Views;
using Telerik.Windows.Controls;
using System.Windows;

namespace Talrovel.Studio.ProduktFolgenEditor.Commands
{
    [CommandRegistration("EditProduktFolgenCommand", Hidden = true)]      
    class EditProduktFolgenCommand : ShowDialogCommand<ProduktFolgenEditorDialog>
    {
        #region Constructors

        public EditProduktFolgenCommand()
        {
            // Both flags are set in the constructor, so they already hold before the instance is
            // first executed.
            IsExecutedAsync = true;
            ShowProgressIndicator = true;
        }

        #endregion
    }
}
