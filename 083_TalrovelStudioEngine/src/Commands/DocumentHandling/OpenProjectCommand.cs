/*
 * Opens a project file named by a command argument, chosen in a wizard, or picked in a standard
 * open-file dialog. GetUserInput takes command argument 1 when present and otherwise calls
 * GetFileName, and it accepts only a non-empty name. ExecuteNonInteractive passes that name to the
 * project services. CanExecute is true only while the command interpreter has no active command.
 */
using System.Linq;
using System.Windows.Input;
using Talrovel.Common.Services.Contracts.Configuration;
using Talrovel.Common.WPF.Dialogs;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.Contracts.UserInterface;
using Talrovel.Studio.Engine.DocumentModel;
using Talrovel.Studio.Engine.Resolver;
using Talrovel.Studio.Services;
using Microsoft.Practices.Unity;

namespace Talrovel.Studio.Engine.Commands.DocumentHandling
{
    [CommandRegistration("OpenProject")]
    public class OpenProjectCommand : StudioCommand
    {
        private readonly IApplicationFolders _applicationFolders;
        private readonly IProjectServices _projectServices;
        private readonly DocumentTypeProviderRegistry _documentTypeProviders;
        private readonly IUnityContainer _unityContainer;
        private readonly ITalrovelFileDialog _openProjectDialog;

        public string FileName { get; set; }
        
        public OpenProjectCommand(IProjectServices projectServices,
                                  DocumentTypeProviderRegistry documentTypeProvider,
                                  IApplicationFolders applicationFolders,
                                  IUnityContainer unityContainer,
                                  ITalrovelFileDialog openProjectDialog)
        {
            _unityContainer = unityContainer;
            _openProjectDialog = openProjectDialog;
            _documentTypeProviders = documentTypeProvider;
            _projectServices = projectServices;
            _applicationFolders = applicationFolders;
            PreventsProjectClosing = false;
        }

        public override bool CanExecute(object parameter)
        {
            return CommandInterpreter.ActiveCommand == null;
        }

        public override bool GetUserInput()
        {
            FileName = GetCommandArgs(1) ?? GetFileName();
            return !string.IsNullOrEmpty(FileName);
        }

        public override void ExecuteNonInteractive()
        {
            _projectServices.OpenProject(FileName);
        }

        protected string GetFileName()
        {
            // Holding left Ctrl bypasses the wizard and forces the plain file dialog. The wizard
            // is also skipped when TryResolveHack returns null.
            if (!Keyboard.IsKeyDown(Key.LeftCtrl))
            {
                var openProjectDialog = _unityContainer.TryResolveHack<IOpenProjectWizard>();
                if (openProjectDialog != null)
                {
                    // The wizard's result is returned unchanged, so a null or empty result makes
                    // GetUserInput return false.
                    return openProjectDialog.Execute();
                }
            }

            // The dialog takes its default extension and filters from the document type provider
            // registered for Project.
            var documentType = _documentTypeProviders.GetDocumentTypeProviderForType(typeof (Project));
            _openProjectDialog.Title = "Projekt öffnen";
            _openProjectDialog.DefaultExt = documentType.DefaultFileExtension;
            _openProjectDialog.InitialDirectory = _applicationFolders.ProjectDirectory;
            // The FileDescription values are joined with '|', so each one must itself be a
            // 'label|pattern' pair for the result to form a valid file-dialog filter string.
            _openProjectDialog.Filter = string.Join("|", documentType.ImportFilters.Select(filter => filter.FileDescription).ToArray());
            // ShowOpenFileDialog returns a nullable bool. Only true yields the file name, while
            // false or null gives null.
            return _openProjectDialog.ShowOpenFileDialog() == true ? _openProjectDialog.FileName : null;
        }
    }
}
