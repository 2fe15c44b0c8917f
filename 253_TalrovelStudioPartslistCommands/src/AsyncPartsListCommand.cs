/*
 * Decides in GetUserInput, before the command runs, whether a parts-list update has to happen, and
 * runs that update later in ExecuteNonInteractiveAsync. With no active project it aborts, and with
 * an empty project it simply proceeds. When the updater can update, an action type is derived from
 * the document's modified flag and whether a parts-list file exists; the interpreter may ask the
 * user Yes/No/Cancel, and the chosen work is stored in _executeAction. If nothing is scheduled and
 * no parts-list files exist for the project documents, a warning is shown and the command stops.
 * DoEvents throttles UI repaints from progress events.
 */
using System;
using System.Threading.Tasks;
using Talrovel.Common.UiServices.Progress;
using Talrovel.Core.Partslist.UI.Services;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.DocumentModel;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.Partslist.Glue;
using Talrovel.Studio.Services;
using Talrovel.Ui.Wpf.Dialogs.MessageBox;
using Talrovel.Studio.Partslist.Properties;
using System.Threading;
using System.Linq;
using System.Windows;
using System.Windows.Threading;
using Talrovel.Core.Partslist.Generator;

namespace Talrovel.Studio.Partslist.Commands
{
    public abstract class AsyncPartsListCommand : OverlayViewerCommand
    {
        private readonly IPartsListUpdater _partsListUpdater;
        private readonly IProjectServices _projectServices;
        private readonly IDocument _document;
        private readonly IMessageBox _messageBox;
        /// <summary>
        /// Set by GetUserInput and awaited by ExecuteNonInteractiveAsync; null means no update
        /// work, which counts as success.
        /// </summary>
        private Func<Task<bool>> _executeAction;
        /// <summary>
        /// Captured in the constructor, which therefore needs Application.Current, so progress
        /// events raised on worker threads can pump the UI thread.
        /// </summary>
        private readonly Dispatcher _uiDispatcher;
        /// <summary>
        /// Progress value at which the UI was last pumped; reset to 0 once a run reaches its
        /// maximum so the next run starts from zero.
        /// </summary>
        private int _lastProgressValue;

        protected AsyncPartsListCommand(IProjectServices projectServices, IPartsListUpdater partsListUpdater, IDocument document, IMessageBox messageBox)
        {
            _projectServices = projectServices;
            _partsListUpdater = partsListUpdater;
            _document = document;
            _messageBox = messageBox;
            _uiDispatcher = Application.Current.Dispatcher;
            IsExecutedAsync = false;
            CanExecuteNonInteractiveAsync = true;
            ShowProgressIndicator = false;
        }

        public override bool GetUserInput()
        {
            var project = _projectServices.ActiveProject;
            if (project == null)
            {
                return false;
            }

            if (!project.GetProjectDocuments().Any())
                return true;

            // Records whether update work was scheduled, which lets the existing-file check below
            // be skipped.
            var setExecutableAction = false; 
            if (_partsListUpdater.CanUpdate)
            {
                var hasStücklisteFile = _partsListUpdater.ExistsPartsListFile;
                var docModified = _document.Modified;
                var actionType = StücklistenUpdateLogic.UpdateDokumentStückliste(docModified, hasStücklisteFile);

                // The interpreter gets two callbacks: one asks the user through a Yes/No/Cancel
                // message box mapped to a Result, the other runs the updater's Save on a
                // thread-pool thread.
                var interpreter = new StücklistenActionInterpreter(
                    msg => MapDialogResult(_messageBox.Show(msg, "Talrovel", TalrovelMessageBoxButton.YesNoCancel, TalrovelMessageBoxImage.Question)),
                    () => CreateTask(_partsListUpdater.Save));
                var result = interpreter.Ask(actionType);
                if (result == StücklistenActionInterpreter.Result.Cancel)
                    return false;

                if (result == StücklistenActionInterpreter.Result.No)
                    _executeAction = null;
                else
                {
                    setExecutableAction = true;
                    // Only a deferred call is stored here; the interpreter executes it later, when
                    // ExecuteNonInteractiveAsync awaits _executeAction.
                    _executeAction = () => interpreter.ExecuteAsync(actionType);
                }
            }

            // Reached when the updater cannot update or the user chose No: the command may only
            // continue if at least one parts-list file belongs to the project documents.
            if (!setExecutableAction &&
                !MaterialFilesGetter.GetDocumentStücklistenFiles(_projectServices.ActiveProject.GetProjectDocuments().Select(doc => doc.FileName)).Any())
            {
                _messageBox.Show(Resources.PartsListCommand_bitte_zunächst_berechnen, Resources.PartsListCommand_Achtung);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Runs a void action on the thread pool and reports true; an exception thrown by the
        /// action surfaces through the await instead.
        /// </summary>
        private async Task<bool> CreateTask(Action action)
        {
            return await Task.Run(() =>
            {
                action();
                return true;
            });
        }

        private async Task<bool>  CreateTaskFromFunc(Func<bool> func)
        {
            return await Task.Run(func);
        }

        /// <summary>
        /// Any message box result other than Yes or No maps to Cancel, so unexpected results abort
        /// the command.
        /// </summary>
        private static StücklistenActionInterpreter.Result
            MapDialogResult(TalrovelMessageBoxResult TalrovelMessageBoxResult)
        {
            switch (TalrovelMessageBoxResult)
            {
                case TalrovelMessageBoxResult.Yes:
                    return StücklistenActionInterpreter.Result.Yes;
                case TalrovelMessageBoxResult.No:
                    return StücklistenActionInterpreter.Result.No;
                case TalrovelMessageBoxResult.Cancel:
                    return StücklistenActionInterpreter.Result.Cancel;
                default:
                    return StücklistenActionInterpreter.Result.Cancel;
            }
        }

        protected override async Task<bool> ExecuteNonInteractiveAsync()
        {
            return _executeAction == null || await _executeAction();
        }

        /// <summary>
        /// Example with ProgressMaximum 200: the step is 10, so value 15 after 0 pumps and stores
        /// 15, while 22 is skipped because it is not above 25. When the maximum is exactly 100,
        /// every event pumps. The empty Invoke at Background priority blocks until the dispatcher
        /// has processed pending higher-priority work such as rendering, which lets the bar
        /// repaint.
        /// </summary>
        protected void DoEvents(object sender, ProgressEvent e)
        {
            // Ist die Änderung der Progressbar kleiner 5% wird der Fortschrittsbalken nicht aktualisiert
            // somit wird vermieden, dass die Ui-Thread zu oft unterbrochen wird
            double progressStep5Percent = e.ProgressMaximum*5d/ (double)100;
            if (e.ProgressMaximum == 100 || (e.ProgressValue< e.ProgressMaximum && e.ProgressValue > _lastProgressValue+ progressStep5Percent))
            {
                _lastProgressValue = e.ProgressValue==e.ProgressMaximum? 0: e.ProgressValue;
                _uiDispatcher.Invoke(DispatcherPriority.Background, new Action(delegate { }));
            }
            else if (e.ProgressMaximum == e.ProgressValue)
            {
                _lastProgressValue = 0;
            }
        }

        /// <summary>
        /// Returns the full FileName of the first DWG project document whose trimmed
        /// project-relative name is a prefix of the trimmed argument, or null if none matches;
        /// document order decides which one wins.
        /// </summary>
        protected string TryGetProjectDocumentOfStücklistenFileName(string stücklistenFileName)
        {
      
            var projectDocuments = _projectServices.ActiveProject.GetProjectDocuments();
            var lookForFileName = RemoveTrailingBackslashes(stücklistenFileName);

            foreach (var document in projectDocuments.OfType<IDwgDocument>())
            {
                // Alle projekt-Dwg-Dokumente durchlaufen, z.B. "Projekte\ABC">"Wasser"
                var compareTo = RemoveTrailingBackslashes(document.FileNameRelativeToProject);
                // Linked DwgDocumente haben einen langen Dateipfad, z.B. "Projekte\ABC\pfad1\\arbeitsplan.Dwg", hier muss ein Vergleich erfolgen
                if (lookForFileName.StartsWith(compareTo))
                {
                    return document.FileName;
                }

            }
            return null;
        }

        private static string RemoveTrailingBackslashes(string s)
        {
            // Trim removes backslashes at both ends, not only at the end.
            return s.Trim(new[] { '\\' });
        }
    }
}
