/*
 * Lets the user pick which room-book file belongs to the active drawing and shows that file's
 * buildings, floors and rooms in the tool view. A change to the active document or to the list of
 * available files rebuilds the choice list and restores the selection stored in the drawing's
 * archive. A choice made by the user instead writes the selection back as a project-relative path
 * and marks the drawing modified. The selected file is loaded into the tool view and watched on
 * disk, so writes to it reload the view on the UI thread. Commands open the selected room book or
 * start creating a new one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using Talrovel.Common.Commands;
using Talrovel.Core.Drawing.Toolviews.RBZ;
using Talrovel.Core.Pipework.Drawing.Ui.Contracts;
using Talrovel.Raumbuch.Infrastructure.Persistence;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.DocumentModel;
using Talrovel.Studio.Engine.Resolver;
using Talrovel.Studio.Raumbuch.DocumentHandling;
using Talrovel.Studio.Raumbuch.ViewModels.RaumbuchSelection;
using Talrovel.Studio.UI.WPF.Commands;
using Talrovel.Ui.Wpf.Commands;

namespace Talrovel.Studio.Raumbuch.Views.RaumbuchSelection
{
    /// <summary>
    /// Interaktionslogik für RaumbuchSelectionControl.xaml
    /// </summary>
    public partial class RaumbuchSelectionControl : INotifyPropertyChanged
    {
        private readonly ICommandInterpreter _commandInterpreter;
        private readonly Dispatcher _uiDispatcher;
        /// <summary>
        /// While false, assigning SelectedRaumbuchDatei neither writes the drawing's settings nor
        /// reloads the tool view. UpdateSelectedRaumbuchFromDocument clears it while restoring a
        /// stored selection, so the restore does not write back and mark the drawing modified.
        /// </summary>
        private bool _isInteractiveSelectionChange = true;

        /// <summary>
        /// Changing the active document rebuilds the choice list and restores the room book stored
        /// for that document.
        /// </summary>
        public static readonly DependencyProperty ActiveDocumentProperty = 
            DependencyProperty.Register(nameof(ActiveDocument), typeof(IDocument), typeof(RaumbuchSelectionControl), 
                new PropertyMetadata(null, OnActiveDocumentPropertyChanged));

        public static readonly DependencyProperty RbzToolViewProperty = 
            DependencyProperty.Register(nameof(RbzToolView), typeof(RbzToolView), typeof(RaumbuchSelectionControl), 
                new PropertyMetadata(null));

        /// <summary>
        /// Full paths of the room-book files that can be chosen; a new value rebuilds the choice
        /// list the same way a document change does.
        /// </summary>
        public static readonly DependencyProperty AvailableRaumbuecherProperty = 
            DependencyProperty.Register(nameof(AvailableRaumbuecher), typeof(IEnumerable<string>), typeof(RaumbuchSelectionControl), 
                new PropertyMetadata(null, OnAvailableRaumbuecherPropertyChanged));

        private static void OnActiveDocumentPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var ctrl = (RaumbuchSelectionControl) d;
            ctrl.UpdateSelectedRaumbuchFromDocument();
        }
        public IDocument ActiveDocument
        {
            get { return (IDocument) GetValue(ActiveDocumentProperty); }
            set { SetValue(ActiveDocumentProperty, value); }
        }

        public RbzToolView RbzToolView
        {
            get { return (RbzToolView) GetValue(RbzToolViewProperty); }
            set { SetValue(RbzToolViewProperty, value); }
        }

        private static void OnAvailableRaumbuecherPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var ctrl = (RaumbuchSelectionControl)d;
            ctrl.UpdateSelectedRaumbuchFromDocument();
        }

        public IEnumerable<string> AvailableRaumbuecher
        {
            get { return (IEnumerable<string>)GetValue(AvailableRaumbuecherProperty); }
            set { SetValue(AvailableRaumbuecherProperty, value); }
        }

        private IEnumerable<RaumbuchDatei> _availableRaumbuchDateien;

        /// <summary>
        /// UpdateSelectedRaumbuchFromDocument always assigns a fresh list, so the reference
        /// comparison lets every rebuild notify the bindings.
        /// </summary>
        public IEnumerable<RaumbuchDatei> AvailableRaumbuchDateien
        {
            get { return _availableRaumbuchDateien; }
            set 
            {
                if (Equals(value, _availableRaumbuchDateien)) return;
                _availableRaumbuchDateien = value;
                OnPropertyChanged();
            }
        }

        private RaumbuchDatei _selectedRaumbuchDatei;

        public RaumbuchDatei SelectedRaumbuchDatei
        {
            get { return _selectedRaumbuchDatei; }
            set 
            {
                if (Equals(value, _selectedRaumbuchDatei)) return;
                _selectedRaumbuchDatei = value;
                OnPropertyChanged();

                // Only a choice made through the binding is persisted and shown. Programmatic
                // restores skip both steps, and the rebuild reloads the view itself afterwards.
                if(_isInteractiveSelectionChange)
                {
                    StoreActiveRaumbuchDateiname(SelectedRaumbuchDatei?.DateiName, ActiveDocument);
                    UpdateRbzToolview();
                }
            }
        }

        public RaumbuchSelectionControl(ICommandInterpreter commandInterpreter)
        {
            _commandInterpreter = commandInterpreter;
            // Captured here so that file-watcher callbacks, which arrive on other threads, can be
            // marshalled back; the control must therefore be created on the UI thread.
            _uiDispatcher = Dispatcher.CurrentDispatcher;

            NewRaumbuchCommand = new DelegateCommand(NewRaumbuch);
            EditRaumbuchCommand = new DelegateCommand(EditRaumbuch);

            InitializeComponent();
        }

        /// <summary>
        /// The list always starts with a placeholder whose DateiName is null. The available files
        /// follow, ordered by display name, which is the file name without extension; paths ending
        /// in b.x and A.x are listed as A, then b.
        /// </summary>
        private void UpdateSelectedRaumbuchFromDocument()
        {
            var keineRaumbuchDatei = new RaumbuchDatei(null, "Keins ausgewählt");
            var list = new List<RaumbuchDatei>
            {
                keineRaumbuchDatei
            };
            var sortedRaumbuchDateien = (AvailableRaumbuecher ?? Enumerable.Empty<string>())
                .Select(s => new RaumbuchDatei(s, Path.GetFileNameWithoutExtension(s)))
                .OrderBy(rd => rd.Name);
            list.AddRange(sortedRaumbuchDateien);

            try
            {
                _isInteractiveSelectionChange = false;
                AvailableRaumbuchDateien = list;

                RaumbuchDatei raumbuchSelected = null;
                // The stored path is compared case-insensitively with each entry. The placeholder
                // is selected when nothing is stored, no document is active, no files are
                // available or the stored file is not in the list.
                if(ActiveDocument != null && AvailableRaumbuecher != null && AvailableRaumbuecher.Any())
                {
                    var raumbuchToSelect = TryGetActiveRaumbuchDateiname(ActiveDocument)?.ToLower();
                    if(raumbuchToSelect != null)
                    {
                        raumbuchSelected = list.FirstOrDefault(rd => 
                            rd.DateiName != null && rd.DateiName.ToLower() == raumbuchToSelect);
                    }
                }

                if(raumbuchSelected == null)
                {
                    SelectedRaumbuchDatei = keineRaumbuchDatei;
                }
                else
                {
                    SelectedRaumbuchDatei = raumbuchSelected;
                }
            }
            finally
            {
                // Restored even if reading the settings throws, so later user choices are
                // persisted again.
                _isInteractiveSelectionChange = true;
            }

            // Needed because the selection set above was non-interactive and therefore did not
            // refresh the tool view.
            UpdateRbzToolview();
        }

        /// <summary>
        /// Only drawings carry room-book settings; other documents give null. The stored name is
        /// resolved against the active project folder, and blank names give null.
        /// </summary>
        private string TryGetActiveRaumbuchDateiname(IDocument activeDocument)
        {
            if(!(activeDocument is IDwgDocument dwgDocument))
            {
                return null;
            }

            var settings = RaumbuchSettings.LoadFromFile(GetRaumbuchSettingsFileName(dwgDocument));
            var absolutePath = GetAbsolutePath(settings.RaumbuchDateiname);

            if(string.IsNullOrWhiteSpace(absolutePath))
            {
                return null;
            }

            return absolutePath;
        }

        /// <summary>
        /// Reading and writing use the same entry in the drawing's archive, so the selection is
        /// kept with the drawing.
        /// </summary>
        private string GetRaumbuchSettingsFileName(IDwgDocument dwgDocument)
        {
            return dwgDocument.Archive.ProvidePath("RaumbuchSettings.xml");
        }

        /// <summary>
        /// Documents that are not drawings are ignored, and choosing the placeholder stores a null
        /// name. The drawing is then marked as changed.
        /// </summary>
        private void StoreActiveRaumbuchDateiname(string raumbuchDateiName, IDocument activeDocument)
        {
            if(!(activeDocument is IDwgDocument dwgDocument))
            {
                return;
            }

            var relativePath = GetRelativePath(raumbuchDateiName);

            var filePath = GetRaumbuchSettingsFileName(dwgDocument);
            RaumbuchSettings.SaveToFile(new RaumbuchSettings(relativePath), filePath);
            dwgDocument.Modified = true;
        }

        /// <summary>
        /// A file inside the active project folder is stored relative to it. With project folder
        /// C:\P and file C:\P\RB\a.x, the prefix is removed case-insensitively, leaving \RB\a.x,
        /// and stripping the leading backslash gives RB\a.x. Files elsewhere, or any file when no
        /// project is active, keep their full path.
        /// </summary>
        private string GetRelativePath(string raumbuchDateiName)
        {
            if (string.IsNullOrWhiteSpace(raumbuchDateiName))
            {
                return null;
            }

            var relativePath = raumbuchDateiName;

            var projektOrdner = StudioEngine.Projects.ActiveProject?.ProjectPath;
            if (projektOrdner != null &&
                raumbuchDateiName.StartsWith(projektOrdner, StringComparison.CurrentCultureIgnoreCase) &&
                (projektOrdner.EndsWith("\\") || projektOrdner.EndsWith("/") ||
                 (raumbuchDateiName.Length > projektOrdner.Length &&
                  (raumbuchDateiName[projektOrdner.Length] == '\\' || raumbuchDateiName[projektOrdner.Length] == '/'))))
            {
                relativePath = raumbuchDateiName.Substring(projektOrdner.Length);
                if (relativePath.StartsWith("\\"))
                {
                    relativePath = relativePath.Substring(1);
                }
            }

            return relativePath;
        }

        /// <summary>
        /// Path.Combine returns its second argument unchanged when that argument is rooted, so full
        /// paths stored for files outside the project survive, while RB\a.x becomes C:\P\RB\a.x
        /// again.
        /// </summary>
        private string GetAbsolutePath(string raumbuchDateiName)
        {
            if (string.IsNullOrWhiteSpace(raumbuchDateiName))
            {
                return null;
            }

            var absolutePath = raumbuchDateiName;

            var projektOrdner = StudioEngine.Projects.ActiveProject?.ProjectPath;
            if( projektOrdner != null)
            {
                absolutePath = Path.Combine(projektOrdner, raumbuchDateiName);
            }

            return absolutePath;
        }

        /// <summary>
        /// Does nothing without a tool view. A missing or unselected file passes a null model and
        /// stops watching. Otherwise the file is loaded before it is watched, so a load that throws
        /// leaves the previous watcher in place. IsRaumbuchSelected is announced again because it
        /// depends on the file existing.
        /// </summary>
        private void UpdateRbzToolview()
        {
            if(RbzToolView == null)
            {
                return;
            }

            RbzGebäudeModell gebäudeModell = null;
            if(!string.IsNullOrEmpty(SelectedRaumbuchDatei?.DateiName) && File.Exists(SelectedRaumbuchDatei.DateiName))
            {
                gebäudeModell = LoadGebäudeModell(SelectedRaumbuchDatei.DateiName);
                WatchActiveRaumbuch(SelectedRaumbuchDatei.DateiName);
            }
            else
            {
                WatchActiveRaumbuch(null);
            }

            RbzToolView.UpdateRbzGebäudeModell(gebäudeModell);

            OnPropertyChanged(nameof(IsRaumbuchSelected));
        }

        private FileSystemWatcher _activeRaumbuchWatcher;

        /// <summary>
        /// Owns the single watcher. Replacing it detaches, disables and disposes the old one before
        /// the new one is hooked up and enabled, so only one file raises change events at a time.
        /// </summary>
        private FileSystemWatcher ActiveRaumbuchWatcher
        {
            get { return _activeRaumbuchWatcher; }
            set
            {
                if(ActiveRaumbuchWatcher == value)
                {
                    return;
                }

                if (_activeRaumbuchWatcher != null)
                {
                    _activeRaumbuchWatcher.Changed -= OnActiveRaumbuchFileChanged;
                    _activeRaumbuchWatcher.EnableRaisingEvents = false;
                    _activeRaumbuchWatcher.Dispose();
                }

                _activeRaumbuchWatcher = value;

                if (_activeRaumbuchWatcher != null)
                {
                    _activeRaumbuchWatcher.Changed += OnActiveRaumbuchFileChanged;
                    _activeRaumbuchWatcher.EnableRaisingEvents = true;
                }
            }
        }

        public ICommand EditRaumbuchCommand { get; }

        public ICommand NewRaumbuchCommand { get; }

        /// <summary>
        /// Requires an existing file, so the placeholder or a deleted file reads as false.
        /// </summary>
        public bool IsRaumbuchSelected
        {
            get { return !string.IsNullOrEmpty(SelectedRaumbuchDatei?.DateiName) && File.Exists(SelectedRaumbuchDatei.DateiName); }
        }

        /// <summary>
        /// Looks up the project document with the same file name, ignoring case. An open document
        /// is activated, a closed one is opened for editing, and if none is found nothing happens.
        /// SingleOrDefault throws if several documents match.
        /// </summary>
        private void EditRaumbuch()
        {
            if(string.IsNullOrEmpty(SelectedRaumbuchDatei?.DateiName))
            {
                return;
            }

            var raumbuchDocument = StudioEngine.Projects.ActiveProject.GetAllDocumentsWhere(d => string.Equals(d.FileName, SelectedRaumbuchDatei.DateiName, StringComparison.InvariantCultureIgnoreCase)).SingleOrDefault();
            if(raumbuchDocument != null)
            {
                if(raumbuchDocument.IsOpen)
                {
                    raumbuchDocument.Activate();
                    return;
                }

                raumbuchDocument.Edit();
            }
        }

        /// <summary>
        /// Starts document creation with the room-book provider preselected; if that provider is
        /// not registered, the preselection is null.
        /// </summary>
        private void NewRaumbuch()
        {
            var command = _commandInterpreter.ResolveCommand<CreateDocumentCommand>();
            var documentRegistry = ServiceLocator.Resolve<DocumentTypeProviderRegistry>();
            command.PreselectedDocumentTypeProvider = documentRegistry.RegisteredDocumentTypes.OfType<RaumbuchDocumentProvider>().SingleOrDefault();

            command.Execute(null);
        }

        /// <summary>
        /// A null name removes the current watcher. Otherwise a new watcher replaces it, set on the
        /// file's folder, filtered to its file name and to last-write changes.
        /// </summary>
        private void WatchActiveRaumbuch(string fileName)
        {
            FileSystemWatcher fileWatcher = null;
            if (fileName != null)
            {
                fileWatcher = new FileSystemWatcher();

                fileWatcher.Path = Path.GetDirectoryName(fileName);
                fileWatcher.NotifyFilter = NotifyFilters.LastWrite;
                fileWatcher.Filter = Path.GetFileName(fileName);
            }

            ActiveRaumbuchWatcher = fileWatcher;
        }

        /// <summary>
        /// Watcher events arrive off the UI thread, so the reload is queued on the captured
        /// dispatcher. One save may raise several events and therefore several reloads.
        /// </summary>
        private void OnActiveRaumbuchFileChanged(object sender, FileSystemEventArgs e)
        {
            _uiDispatcher.InvokeAsync(TryUpdateRbzToolview);
        }

        /// <summary>
        /// An IOException, such as one raised while the file is still being written, is ignored.
        /// The tool view keeps its previous model, and the old watcher stays active for the next
        /// change.
        /// </summary>
        private void TryUpdateRbzToolview()
        {
            try
            {
                UpdateRbzToolview();
            }
            catch(IOException)
            {
                //Ignore
            }
        }

        /// <summary>
        /// Reads the file and names the model after the file name without extension.
        /// </summary>
        private RbzGebäudeModell LoadGebäudeModell(string fileName)
        {
            var file = RbPersistor.Load(fileName);
            var raumbuch = file.Raumbuch;

            return Convert(raumbuch, Path.GetFileNameWithoutExtension(fileName));
        }

        /// <summary>
        /// Copies buildings, floors and rooms into the tool view's types level by level and orders
        /// each level by id. Room ids are converted to strings, so rooms are ordered by the string
        /// form of their ids.
        /// </summary>
        private RbzGebäudeModell Convert(Talrovel.Raumbuch.Modell.GebäudeStruktur.Raumbuch raumbuch, string name)
        {
            var rbzGebäude = new List<RbzGebäude>();
            foreach(var gebäude in raumbuch.Gebäude)
            {
                var rbzGeschosse = new List<RbzGeschoss>();
                foreach(var geschoss in gebäude.Geschosse)
                {
                    var rbzRäume = new List<RbzRaum>();
                    foreach(var raum in geschoss.Räume)
                    {
                        rbzRäume.Add(new RbzRaum(raum.Id.ToString(), raum.Name, raum.RaumNummerArchitekt));
                    }
                    rbzGeschosse.Add(new RbzGeschoss(geschoss.Id, geschoss.Name, rbzRäume.OrderBy(r => r.Id)));
                }
                rbzGebäude.Add(new RbzGebäude(gebäude.Id, gebäude.Name, rbzGeschosse.OrderBy(g => g.Id)));
            }
            return new RbzGebäudeModell(name, rbzGebäude.OrderBy(gb => gb.Id));
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName fills in the calling property's name when none is given.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        protected bool SetField<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if(EqualityComparer<T>.Default.Equals(field, value))
            {
                return false;
            }

            field = value;
            OnPropertyChanged(propertyName);
            return true;
        }
    }
}
