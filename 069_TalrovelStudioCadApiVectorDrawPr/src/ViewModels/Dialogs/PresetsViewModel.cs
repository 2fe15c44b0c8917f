/*
 * Drives a dialog that lists configuration files from two folders, the executable's directory and
 * the user settings folder, and lets the user create, rename, delete, import and export them
 * through commands. Each command calls OptionenRepository for the file work, then rebuilds the
 * item list, raises AvailableKonfigurationen and sets SelectedKonfiguration, whose setter notifies
 * the dependent state properties. Only files from the user settings folder are marked editable,
 * and editing is handed to subscribers of the EditingKonfiguration event. ConfigurationFileItem
 * stands for one file, and two items count as equal when their names without extension match
 * ignoring case.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Windows;
using System.Windows.Input;
using Talrovel.Services.UserInterface.StandardDialogs;
using Talrovel.Studio.CadApi.VectorDrawProvider.Services.ZeichnungsOptimierung;
using Talrovel.Studio.Engine.Commands;
using Talrovel.Studio.Engine.Extensions;
using Talrovel.Studio.Engine.Infos;
using Talrovel.Studio.Engine.Serializers;
using Talrovel.Studio.Engine.ViewModels;
using Talrovel.Util.Extensions;
using Microsoft.Practices.Unity;

namespace Talrovel.Studio.CadApi.VectorDrawProvider.ViewModels.Dialogs
{

    [DataContract]
    public class PresetsViewModel : TalrovelDialogViewModel
    {
        private readonly OptionenRepository _optionenRepository;
        private readonly IInputBox _inputBox;
        private readonly IApplicationInfo _applicationInfo;

        private List<ConfigurationFileItem> _availableKonfigurationen;
        private ConfigurationFileItem _selectedKonfiguration;

        /// <summary>
        /// Wires the six commands. The service constructor chains here, and only that constructor
        /// sets the repository, input box and application info that the command methods use.
        /// </summary>
        public PresetsViewModel()
        {
            NeuCommand = new DelegatedCommand(ErzeugeKonfiguation);
            UmbenennenCommand = new DelegatedCommand(KonfigurationUmbenennen);
            LöschenCommand = new DelegatedCommand(LöscheKonfiguation);
            EditCommand = new DelegatedCommand(EditKonfiguration);
            ImportCommand = new DelegatedCommand(ImportiereKonfiguration);
            ExportCommand = new DelegatedCommand(ExportiereKonfiguraion);
        }

        public PresetsViewModel(OptionenRepository optionenRepository, IInputBox inputBox,
            IApplicationInfo applicationInfo) : this()
        {
            _optionenRepository = optionenRepository;
            _inputBox = inputBox;
            _applicationInfo = applicationInfo;
        }

        /// <summary>
        /// Saves the current options under a fresh unique name in the user folder, selects that
        /// file and opens the rename prompt at once with the generated name as default. If the
        /// prompt is cancelled, the new file stays selected. If the rename leaves no selection, the
        /// last step selects the item by its generated name again.
        /// </summary>
        internal void ErzeugeKonfiguation()
        {
            var newKonfiguration = CreateNewKonfigurationName();
            var newKonfigurationFilePath = CreateFilename(newKonfiguration);
            _optionenRepository.SaveOptionenAs(newKonfigurationFilePath);
            
            _availableKonfigurationen = CreateAvailableKonfigurationen();
            OnPropertyChanged("AvailableKonfigurationen");
            SelectedKonfiguration = AvailableKonfigurationen.FirstOrDefault(k => k.FilenameWithoutExtension == newKonfiguration);

            KonfigurationUmbenennen();

            SelectedKonfiguration = SelectedKonfiguration ?? AvailableKonfigurationen.FirstOrDefault(k => k.FilenameWithoutExtension == newKonfiguration);
        }

        private string ShowKonfigurationInputBox(string defaultKonfiguration)
        {
            return _inputBox.Show(defaultKonfiguration, title: DaldeLinesources.NEW_CONFIGURATION,
                caption: DaldeLinesources.PLEASE_ENTER_CONFIGURATION_NAME
                         + Environment.NewLine
                         + DaldeLinesources.CAD_FORBIDDEN_CHARS);
        }

        /// <summary>
        /// A null or empty answer counts as cancel and changes nothing. The rename works on names
        /// without extension, and the item with the new name is selected afterwards.
        /// </summary>
        private void KonfigurationUmbenennen()
        {
            var result = ShowKonfigurationInputBox(defaultKonfiguration: SelectedKonfigurationFilename);

            if (string.IsNullOrEmpty(result)) return;

            _optionenRepository.RenameOptionen(SelectedKonfigurationFilename, result);

            _availableKonfigurationen = CreateAvailableKonfigurationen();
            OnPropertyChanged("AvailableKonfigurationen");
            SelectedKonfiguration = AvailableKonfigurationen.FirstOrDefault(k => k.FilenameWithoutExtension == result);
        }

        /// <summary>
        /// With nothing selected, the empty string is passed as the name. Afterwards the first
        /// remaining item is selected, or null when the list is empty.
        /// </summary>
        private void LöscheKonfiguation()
        {
            _optionenRepository.DeleteOptionen(SelectedKonfigurationFilename);

            _availableKonfigurationen = CreateAvailableKonfigurationen();
            OnPropertyChanged("AvailableKonfigurationen");
            SelectedKonfiguration = AvailableKonfigurationen.FirstOrDefault();
        }

        private void EditKonfiguration()
        {
            EditingKonfiguration?.Invoke(this, new EventArgs());
        }
        public event EventHandler EditingKonfiguration;

        /// <summary>
        /// The list is rebuilt and the selection cleared even when the dialog is cancelled or
        /// returns no file name.
        /// </summary>
        private void ImportiereKonfiguration()
        {
            var openFileDialog = _applicationInfo.IoCInformation.Resolve<TalrovelOpenFileDialog>();
            if (openFileDialog.Show() == true)
            {
                if (!String.IsNullOrEmpty(openFileDialog.FileName))
                {
                    _optionenRepository.ImportOptionen(openFileDialog.FileName);
                }
            }

            _availableKonfigurationen = CreateAvailableKonfigurationen();
            OnPropertyChanged("AvailableKonfigurationen");
            SelectedKonfiguration = null;
        }

        /// <summary>
        /// The exported options get the chosen target as their FilePath before they are serialized
        /// to that file.
        /// </summary>
        private void ExportiereKonfiguraion()
        {
            var saveFileDialog = _applicationInfo.IoCInformation.Resolve<TalrovelSaveFileDialog>();
            if (saveFileDialog.Show(SelectedKonfigurationFilename) == true)
            {
                if (!String.IsNullOrEmpty(saveFileDialog.FileName))
                {
                    var opts = _optionenRepository.GetOptionen(SelectedKonfigurationFilename);
                    opts.FilePath = saveFileDialog.FileName;
                    Serializer.SerializeObjectToFile(opts, saveFileDialog.FileName);
                }
            }
        }

        /// <summary>
        /// Rescans both folders on every read, so each binding refresh and each
        /// IsSelectedKonfigurationExisting check goes to the file system.
        /// </summary>
        public IEnumerable<ConfigurationFileItem> AvailableKonfigurationen
        {
            get
            {
                this._availableKonfigurationen = this.CreateAvailableKonfigurationen();
                return this._availableKonfigurationen;
            }
        }

        /// <summary>
        /// The change check uses ConfigurationFileItem.Equals, so assigning another item with the
        /// same name ignoring case, such as the same file name from the other folder, raises no
        /// notifications. The three dependent properties are notified here because they are
        /// computed from the selection.
        /// </summary>
        [DataMember]
        public ConfigurationFileItem SelectedKonfiguration
        {
            get
            {
                return this._selectedKonfiguration;
            }
            set
            {
                if (!Equals(_selectedKonfiguration, value))
                {
                    this._selectedKonfiguration = value;
                    this.OnPropertyChanged();
                    this.OnPropertyChanged("SelectedKonfigurationFilename");
                    this.OnPropertyChanged("IsSelectedKonfigurationExisting");
                    this.OnPropertyChanged("IsSelectedKonfigurationExistingAndEditable");
                }
            }
        }

        /// <summary>
        /// Counts up from 1 until the resource text plus a space and the number matches no name
        /// from GetAllAvailableConfigurations, ignoring case; if the names ending in " 1" and " 2"
        /// are taken, the result ends in " 3".
        /// </summary>
        private string CreateNewKonfigurationName()
        {
            var allKonfigs = _optionenRepository.GetAllAvailableConfigurations();
            int i = 1;
            string konfiguration;
            do
            {
                konfiguration = DaldeLinesources.NEW_CONFIGURATION + " " + i++;
            } while (allKonfigs.FirstOrDefault(k => k.Equals(konfiguration,StringComparison.InvariantCultureIgnoreCase)) != null);
            return konfiguration;
        }

        /// <summary>
        /// New configurations always go to the user settings folder, with the extension the
        /// repository reports.
        /// </summary>
        private string CreateFilename(string konfiguration)
        {
            return System.IO.Path.Combine(UserPath, konfiguration + _optionenRepository.GetExtension());
        }

        public string SelectedKonfigurationFilename
        {
            get
            {
                return SelectedKonfiguration != null ? SelectedKonfiguration.FilenameWithoutExtension : string.Empty;
            }
        }

        /// <summary>
        /// Takes the first listed item whose name matches ignoring case, then reports false if that
        /// item's file is missing on disk, so a file deleted outside the dialog turns this off.
        /// </summary>
        public bool IsSelectedKonfigurationExisting
        {
            get
            {
                if (SelectedKonfiguration == null || AvailableKonfigurationen == null) return false;
                ConfigurationFileItem found = null;
                foreach (var k in AvailableKonfigurationen)
                {
                    if (string.Equals(k.FilenameWithoutExtension, SelectedKonfiguration.FilenameWithoutExtension,
                        StringComparison.OrdinalIgnoreCase))
                    {
                        found = k;
                        break;
                    }
                }
                if (found != null && !File.Exists(found.Path))
                {
                    return false;
                }
                return found != null;
            }
        }
        /// <summary>
        /// The &amp;&amp; stops first when nothing is selected, so IsEditable is read only on a
        /// non-null selection.
        /// </summary>
        public bool IsSelectedKonfigurationExistingAndEditable
        {
            get
            {
                return IsSelectedKonfigurationExisting && SelectedKonfiguration.IsEditable;
            }
        }

        public string Path { get { return DirectoryEx.ExecutingAssemblyDirectory; } }
        public string UserPath
        {
            get { return FileUtil.GetSettingsFolder(includeVersion: false); }
        }

        public ICommand NeuCommand { get; set; }
        public ICommand UmbenennenCommand { get; set; }
        public ICommand LöschenCommand { get; set; }

        public ICommand EditCommand { get; set; }
        public ICommand ImportCommand { get; set; }
        public ICommand ExportCommand { get; set; }

        /// <summary>
        /// Keeps items from both folders, including ones with the same name, and sorts them by name
        /// with the default string comparison.
        /// </summary>
        private List<ConfigurationFileItem> CreateAvailableKonfigurationen()
        {
            return CreateConfigurationFileItems(Path).Concat(CreateConfigurationFileItems(UserPath)).OrderBy(k => k.FilenameWithoutExtension).ToList();
        }

        /// <summary>
        /// IsEditable depends only on whether the scanned folder is within UserPath, so every file
        /// from one folder gets the same flag.
        /// </summary>
        private IEnumerable<ConfigurationFileItem> CreateConfigurationFileItems(string path)
        {
            return _optionenRepository.GetAllAvailableConfigurations(path)
                    .Select(f => new ConfigurationFileItem(f, System.IO.Path.GetFileNameWithoutExtension(f), FilePathExt.IsInPath(path, UserPath)));
        }
    }

    /// <summary>
    /// Identity is the file name without extension, ignoring case; Equals, GetHashCode and
    /// CompareTo all follow that rule, and Path and IsEditable play no part in it.
    /// </summary>
    public class ConfigurationFileItem : ViewModelBase, IComparable
    {
        private string _filenameWithoutExtension;

        public ConfigurationFileItem()
        {   }
        
        public ConfigurationFileItem(string path, string filenameWithoutExtension, bool isEditable)
        {
            this.Path = path;
            this.FilenameWithoutExtension = filenameWithoutExtension;
            this.IsEditable = isEditable;
        }
        
        /// <summary>
        /// Only the three-argument constructor sets this, so items made with the parameterless
        /// constructor are not editable.
        /// </summary>
        public bool IsEditable { get; private set; }

        public string FilenameWithoutExtension
        {
            get { return _filenameWithoutExtension; }
            set { SetProperty(ref _filenameWithoutExtension, value); }
        }

        /// <summary>
        /// An item equals itself and sorts after null; otherwise names are compared ordinally,
        /// ignoring case, in line with Equals.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (ReferenceEquals(this, obj)) return 0;
            if (ReferenceEquals(null, obj)) return 1;
            ConfigurationFileItem other = obj as ConfigurationFileItem;
            return string.Compare(this.FilenameWithoutExtension, other.FilenameWithoutExtension, StringComparison.OrdinalIgnoreCase);
        }

        private string _path;
        public string Path
        {
            get { return _path; }
            set { SetProperty(ref _path, value); }
        }

        protected bool Equals(ConfigurationFileItem other)
        {
            return string.Equals(FilenameWithoutExtension, other.FilenameWithoutExtension, StringComparison.OrdinalIgnoreCase);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // The exact type check means an instance of a derived type never equals a
            // ConfigurationFileItem.
            if (obj.GetType() != this.GetType()) return false;
            return Equals((ConfigurationFileItem)obj);
        }

        public override int GetHashCode()
        {
            // A null name hashes like an empty one, and the case-insensitive comparer keeps
            // hashing in line with Equals.
            return StringComparer.OrdinalIgnoreCase.GetHashCode(this.FilenameWithoutExtension ?? string.Empty);
        }

        /// <summary>
        /// The static object.Equals handles null operands before it calls the overridden Equals.
        /// </summary>
        public static bool operator ==(ConfigurationFileItem left, ConfigurationFileItem right)
        {
            return Equals(left, right);
        }

        public static bool operator !=(ConfigurationFileItem left, ConfigurationFileItem right)
        {
            return !Equals(left, right);
        }
    }

}
