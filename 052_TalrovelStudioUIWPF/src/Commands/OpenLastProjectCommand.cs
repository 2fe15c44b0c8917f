/*
 * Two commands open a project file and then restore its documents into the docking manager.
 * OpenLastProject takes its project from ProjectListItem and, when none is set, asks the user to
 * pick one from the recent projects list. If that project's file is missing, it offers to remove
 * the entry from the list. OpenProject takes its path from the first command argument, or else
 * from a wizard or a file dialog, and it is enabled only while no other command is active. Both
 * constructors set PreventsProjectClosing to false.
 */
using Talrovel.Common.UiServices.StandardDialogs;
using Talrovel.Ui.Wpf.Dialogs.MessageBox;
using Talrovel.Core.StartPage.Model;

using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.Contracts.UserInterface;
using Talrovel.Studio.Engine.DocumentModel;
using Talrovel.Studio.Engine.Resolver;
using Talrovel.Studio.Services;

using Talrovel.Studio.UI.WPF.Extensions;
using Talrovel.Studio.UI.WPF.Services.Docking;

using Microsoft.Practices.Unity;

using Telerik.Windows.Controls.Docking;

using System.Linq;
using System.Windows.Input;

namespace Talrovel.Studio.UI.WPF.Commands
{
    [CommandRegistration( "OpenLastProject" )]
    public class OpenLastProjectCommand : StudioCommand
    {
        #region Member Variablen
        readonly IProjectServices _projectServices;
        readonly ISelectionDialog _comboBoxSelection;
        readonly IMessageBox _messageBox;
        readonly IDockingManager _dockingManager;
        #endregion

        #region Eigenschaften
        /// <summary>
        /// Either preset by a caller or filled in by GetUserInput; ExecuteNonInteractive
        /// dereferences it without a check, so it must be non-null by then.
        /// </summary>
        public IRecentProjectListItem ProjectListItem { get; set; }
        #endregion

        #region Konstruktor
        public OpenLastProjectCommand( IProjectServices projectServices, ISelectionDialog comboBoxSelection, IMessageBox messageBox, IDockingManager dockingManager )
        {
            _comboBoxSelection = comboBoxSelection;
            _messageBox = messageBox;
            _dockingManager = dockingManager;
            _projectServices = projectServices;
            PreventsProjectClosing = false;
        }
        #endregion

        public override void ExecuteNonInteractive()
        {
            // A missing file is not treated as an error: the user is asked whether to remove the
            // entry, with No as the default answer, and the command ends either way.
            if ( !System.IO.File.Exists( ProjectListItem.ProjektDateiPfad ) )
            {
                if ( _messageBox.Show( string.Format( "Das Projekt '{0}' wurde nicht gefunden. Soll es aus der Liste entfernt werden?", ProjectListItem ), "Achtung", TalrovelMessageBoxButton.YesNo, TalrovelMessageBoxImage.Question, TalrovelMessageBoxResult.No ) == TalrovelMessageBoxResult.Yes )
                {
                    _projectServices.RecentProjects.RemoveRecentProject( ProjectListItem.ProjektDateiPfad );
                }

                return;
            }

            var openedProject = _projectServices.OpenProject( ProjectListItem.ProjektDateiPfad );

            // A null result ends the command without restoring any documents.
            if (openedProject == null)
                return;

            openedProject.RestoreDocuments( _dockingManager );
        }

        /// <summary>
        /// Öffne Dialog zur Auswahl des zu öffnenden Projekts
        /// </summary>
        public override bool GetUserInput()
        {
            // An item preset by the caller skips the selection dialog; otherwise the user picks
            // from the recent list, and cancelling leaves the property null.
            if ( ProjectListItem == null )
                ProjectListItem = _comboBoxSelection.SelectSingle( _projectServices.RecentProjects.RecentProjects, "Projekt öffnen", null, "Bitte wählen Sie das zu öffnende Projekt:" );

            return ProjectListItem != null;
        }
    }

    [CommandRegistration( "OpenProject" )]
    public class OpenProjectCommand : StudioCommand
    {
        readonly Common.Services.Contracts.Configuration.IApplicationFolders _applicationFolders;
        readonly IProjectServices _projectServices;
        readonly DocumentTypeProviderRegistry _documentTypeProviders;
        readonly IUnityContainer _unityContainer;
        readonly Common.WPF.Dialogs.ITalrovelFileDialog _openProjectDialog;
        readonly IDockingManager _dockingManager;

        public string FileName { get; set; }

        public OpenProjectCommand( IProjectServices projectServices, DocumentTypeProviderRegistry documentTypeProvider, Common.Services.Contracts.Configuration.IApplicationFolders applicationFolders, IUnityContainer unityContainer, Common.WPF.Dialogs.ITalrovelFileDialog openProjectDialog, IDockingManager dockingManager )
        {
            _unityContainer = unityContainer;
            _openProjectDialog = openProjectDialog;
            _dockingManager = dockingManager;
            _documentTypeProviders = documentTypeProvider;
            _projectServices = projectServices;
            _applicationFolders = applicationFolders;
            PreventsProjectClosing = false;
        }


        public override bool CanExecute( object parameter )
        {
            // Disabled while the interpreter has any active command, so a project cannot be opened
            // in the middle of another command.
            return CommandInterpreter.ActiveCommand == null;
        }

        public override bool GetUserInput()
        {
            // A path passed as the first command argument takes precedence over any dialog; a null
            // or empty result makes GetUserInput return false.
            FileName = GetCommandArgs( 1 ) ?? GetFileName();

            return !string.IsNullOrEmpty( FileName );
        }

        public override void ExecuteNonInteractive()
        {
            var openedProject =_projectServices.OpenProject( FileName );

            if ( openedProject == null )
                return;

            openedProject.RestoreDocuments( _dockingManager );
        }

        /// <summary>
        /// Holding left Ctrl skips the wizard, and so does a wizard that cannot be resolved (null).
        /// A wizard result is returned as is, even when null, without falling back to the file
        /// dialog.
        /// </summary>
        protected string GetFileName()
        {
            // STRG gedrückt? -> Klassichen Dialog zeigen
            if ( !Keyboard.IsKeyDown( Key.LeftCtrl ) )
            {
                // Wizzard zeigen
                var openProjectWizard = _unityContainer.TryResolveHack<IOpenProjectWizard>();
                if ( openProjectWizard != null )
                    return openProjectWizard.Execute();
            }

            // klassischen Dialog zeigen
            var doumentTypeProvider = _documentTypeProviders.GetDocumentTypeProviderForType( typeof( Project ) );
            _openProjectDialog.Title = "Projekt öffnen";
            _openProjectDialog.DefaultExt = doumentTypeProvider.DefaultFileExtension;
            _openProjectDialog.InitialDirectory = _applicationFolders.ProjectDirectory;
            // Joins each import filter's FileDescription with '|', so 'A|*.a' and 'B|*.b' become
            // 'A|*.a|B|*.b'; each FileDescription therefore has to be a complete
            // description|pattern pair for the dialog filter to parse.
            _openProjectDialog.Filter = string.Join( "|", doumentTypeProvider.ImportFilters.Select( filter => filter.FileDescription ).ToArray() );
            if ( _openProjectDialog.ShowOpenFileDialog() == true )
                return _openProjectDialog.FileName;

            // A cancelled dialog gives null, which GetUserInput turns into false.
            return null;
        }
    }
}
