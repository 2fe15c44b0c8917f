/*
 * Asks the user for a folder name through a hosted input dialog, then creates that folder on disk
 * under the directory selected in the project tree. GetUserInput only stores the chosen name in
 * NewFolderName, and ExecuteNonInteractive reads it from there, so the input step has to run
 * first. Cancelling the dialog raises UserCancelException, while failures during creation are
 * logged and not rethrown.
 */
using System;
using Talrovel.Studio.Services;
using Microsoft.Practices.Unity;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using System.IO;
using Talrovel.Studio.Engine.Dialogs;
using Talrovel.Studio.Engine.Windows;
using Talrovel.Studio.Business.Mvvm.DialogHosting;
using Talrovel.Studio.Business.Mvvm.Persistence;
using System.Windows;
using Talrovel.Studio.Engine.ViewModel;
using System.Collections.ObjectModel;
using Talrovel.Studio.Services.Util;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.MenuActions;
using Talrovel.Studio.Engine.Inputs;

namespace Talrovel.Studio.Engine.Commands.DocumentHandling
{
    public class CreateProjectFolderCommand : StudioCommand
    {
        /// <summary>
        /// Shared state between the two phases: the dialog callback writes it, and the validation
        /// and the folder creation read it.
        /// </summary>
        public string NewFolderName { get; set; }

        public CreateProjectFolderCommand(IProjectServices projectService)
        {

        }

        public override void GetUserInput(ref bool  cancel)
        {
            var inputDialog = new InputHelpBaseViewModel
                {
                    Title = "Creation of a New Folder",
                    Inputs = new ObservableCollection<string>(new[] {SysTexts.SHORT_HELP}),
                    Input = "Choose a Folder Name",
                    Self =
                        {
                            Title = "Choose a Folder Name", 
                            Header = "Creating a New Project Folder",
                            Label = "Name of New Folder:",
                            Description = "Create a new folder below the selected Tree Node. The folder will be persistent.",
                            ActionButtonLabel = "Create a new Folder",
                            InsertText = "- new folder"
                        },
                    Validations =
                        {
                            new Func<string>(() =>
                                {
                                    var newName = this.NewFolderName;
                                    // A null result means the name passed; any returned string is
                                    // the error message for the dialog.
                                    return StringFromObject.IsValidFileName(newName) ? null : "You have to choose a valid name for your folder!";
                                }
                                )
                        }
                };

            var projectHelpInputHostingViewModelBase = new ProjectHelpInputHostingViewModelBase(inputDialog, this)
                {
                    Title = "Assistant for Creation of a New Folder",
                    InputCallback =
                        s =>
                            {
                                // Stores the accepted input, and ExecuteThis asks for the command
                                // to run next.
                                this.NewFolderName = s;
                                return NextCommandAction.ExecuteThis;
                            },
                    OnCanceled = () =>
                        {
                            // Cancelling ends the command through an exception, so no folder is
                            // created.
                            throw new UserCancelException("Cancel create project folder");
                        }
                };
            this.ShowMessage(projectHelpInputHostingViewModelBase);
        }

        public override void ExecuteNonInteractive()
        {
            this.LogHandler.LogInformation("Execute Create Project Folder Command", LogCategory.UserCommand);
            // Nothing happens unless the selected tree node is a directory.
            if (this.ProjectTreeViewSelectedItem.DataContext is STUBaseDirectory)
            {
                var dataContext = (STUBaseDirectory)this.ProjectTreeViewSelectedItem.DataContext;
                var name = this.NewFolderName;
                // If the node has no path, the project root is used instead; for example, "src"
                // combined with "assets" gives "src\assets".
                var path = Path.Combine(dataContext.Path ?? CommandHelper.GetProjectPath(this.UnityContainer), name); 
                try {
                    // Directory.CreateDirectory also creates any missing parent folders and does
                    // nothing if the folder already exists.
                    Directory.CreateDirectory(path);

                    // The tree is refreshed only after creation succeeds, because a failure jumps
                    // to the catch first.
                    this.UpdateProjectModelTree();
               } catch (Exception x)
                {
                    this.LogHandler.LogError("Failed to create folder '{0}': {1}".Frmt(name, x.Message), x);
                }
            }
        }

    }
}
