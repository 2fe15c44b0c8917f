/*
 * Keeps every loaded configuration in one flat list and one selected entry per GewerkId, reading
 * them from files named <name>.rbz-<GewerkId> and writing them back. Load fills the list from the
 * project directory and falls back to the user directory, then to the default directory, only when
 * the previous tier gave nothing at all; it then restores selections from Settings.cfg. Duplicate,
 * rename, delete, edit and reset change the in-memory state and raise RepositoryChanged after the
 * lock is released, while Save and the export write files. Every public method that touches the
 * collections does so under lock(this), so such calls are serialized.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Talrovel.Common.Installation;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;

namespace Talrovel.Core.Rbz.Configuration.Services
{
    public class RbzConfigurationRepository : IRbzConfigurationRepository
    {
        /// <summary>
        /// All configurations of all GewerkIds together; lookups filter by GewerkId and name.
        /// </summary>
        private readonly List<RbzConfigurationData> _availableConfigurations = new List<RbzConfigurationData>();
        /// <summary>
        /// One selected entry per GewerkId; the value becomes null when DeleteConfiguration removes
        /// the selected configuration.
        /// </summary>
        private readonly Dictionary<GewerkId, RbzConfigurationData> _selectedConfigurations = new Dictionary<GewerkId, RbzConfigurationData>();
        /// <summary>
        /// Written as &lt;name&gt;.rbz-&lt;GewerkId&gt;, so the GewerkId lives in the extension;
        /// for example, name Neu with GewerkId X gives Neu.rbz-X.
        /// </summary>
        private const string RbzConfigurationFileExtension = ".rbz";
        /// <summary>
        /// Last fallback tier for Load, and the source for ResetToStandardConfigurations.
        /// </summary>
        private readonly string _defaultConfigDir;
        /// <summary>
        /// Middle tier for Load, and the directory used by the import and export methods.
        /// </summary>
        private readonly string _userConfigDir;

        /// <summary>
        /// Raised with the affected GewerkId by the mutating methods; Load, Save and
        /// ExportToGlobalDirectory do not raise it.
        /// </summary>
        public event EventHandler<RepositoryChangedEventArgs> RepositoryChanged;

        /// <summary>
        /// Derives the default and user directories from the default installation instance.
        /// </summary>
        public RbzConfigurationRepository() : this(System.IO.Path.Combine(ApplicationFolderPathes.GetProgramDataPath(Installations.GetDefaultInstance(true)), "Configuration\\rbz"),
                System.IO.Path.Combine(ApplicationFolderPathes.GetUserConfigurationDirectory(Installations.GetDefaultInstance(true)), "config\\rbz"))
        { }

        public RbzConfigurationRepository(string defaultConfigDir, string userConfigDir)
        {
            _defaultConfigDir = defaultConfigDir;
            _userConfigDir = userConfigDir;
        }

        /// <summary>
        /// Returns a sorted copy, so callers can enumerate it after the lock is released without
        /// seeing later changes.
        /// </summary>
        public IEnumerable<RbzConfigurationData> GetAvailableConfigurations(GewerkId gewerkId)
        {
            lock (this)
            {
                var list = GetGewerkConfigurations(gewerkId).ToList();
                list.Sort(new RbzConfigurationDataComparer());

                return list;
            }
        }

        /// <summary>
        /// Returns a deferred query over the live list; callers enumerate it under the lock and
        /// materialize it before removing items.
        /// </summary>
        private IEnumerable<RbzConfigurationData> GetGewerkConfigurations(GewerkId gewerkId)
        {
            return _availableConfigurations.Where(cd => cd.GewerkId == gewerkId);
        }

        /// <summary>
        /// Returns null both when the GewerkId has no entry and when its stored entry is null.
        /// </summary>
        public RbzConfigurationData TryGetSelectedConfiguration(GewerkId gewerkId)
        {
            lock (this)
            {
                _selectedConfigurations.TryGetValue(gewerkId, out var rbzConfiguration);
                return rbzConfiguration;
            }
        }

        /// <summary>
        /// Stores the value as given, null included, without checking that it is in the list.
        /// </summary>
        public void SetSelectedConfiguration(GewerkId gewerkId, RbzConfigurationData configurationData)
        {
            lock (this)
            {
                _selectedConfigurations[gewerkId] = configurationData;
            }
            RepositoryChanged?.Invoke(this, new RepositoryChangedEventArgs(gewerkId));
        }

        /// <summary>
        /// A null name means the selected configuration; otherwise SingleOrDefault returns null
        /// when nothing matches and throws when two entries share both name and GewerkId.
        /// </summary>
        public RbzConfigurationData TryGetConfiguration(GewerkId gewerkId, string configurationName)
        {
            if (configurationName == null)
                return TryGetSelectedConfiguration(gewerkId);

            lock (this)
            {
                return _availableConfigurations.SingleOrDefault(cd => cd.ConfigurationName == configurationName && cd.GewerkId == gewerkId);
            }
        }

        /// <summary>
        /// One saved selection in Settings.cfg; public setters and the implicit parameterless
        /// constructor let XmlSerializer read and write it.
        /// </summary>
        public class GewerkConfigurationName
        {
            public GewerkId GewerkId { get; set; }
            public string ConfigurationName { get; set; }
        }

        /// <summary>
        /// Replaces all state: it reads the saved selections, clears both collections, loads one
        /// directory tier, then picks a selection per GewerkId.
        /// </summary>
        public void Load(string rbzDirectory)
        {
            lock (this)
            {
                IDictionary<GewerkId, string> configurationsToSelect = new Dictionary<GewerkId, string>();
                // With a null project directory, settings and project files are skipped, so only
                // the user or default tier applies.
                if (rbzDirectory != null)
                {
                    var settings = RepositorySettings.TryLoad(rbzDirectory);
                    if (settings != null)
                    {
                        foreach (var configName in settings.Selected)
                        {
                            // Dictionary.Add throws if Settings.cfg lists the same GewerkId twice.
                            configurationsToSelect.Add(configName.GewerkId, configName.ConfigurationName);
                        }
                    }
                }

                // Clears only after the settings were read, so an exception from a malformed
                // Settings.cfg leaves the previous state in place.
                this._availableConfigurations.Clear();
                this._selectedConfigurations.Clear();

                //Project configurations
                ReadConfigurationFiles(rbzDirectory);

                // The tiers are all-or-nothing across GewerkIds: if the project holds files for
                // just one GewerkId, the user files of every other GewerkId are still not read.
                if (!this._availableConfigurations.Any())
                {
                    //User configuration
                    ReadConfigurationFiles(_userConfigDir);
                    if (!this._availableConfigurations.Any())
                    {
                        //Global configurations
                        ReadConfigurationFiles(_defaultConfigDir);
                    }
                }

                // Every GewerkId with at least one configuration gets a selection; GewerkIds
                // without files get no entry.
                foreach (var gewerkGroup in _availableConfigurations.GroupBy(cd => cd.GewerkId))
                {
                    SetSelectedConfigurationOfGewerk(gewerkGroup.Key, gewerkGroup.ToArray(), configurationsToSelect);
                }
            }
        }

        /// <summary>
        /// Uses the saved name when it is present and non-empty, else the first entry; a saved name
        /// that no longer exists also falls back to the first. For example, saved B with entries A
        /// and C selects A; an empty array selects null.
        /// </summary>
        private void SetSelectedConfigurationOfGewerk(GewerkId gewerkId, RbzConfigurationData[] gewerkConfigurations, IDictionary<GewerkId, string> configurationsToSelect)
        {
            configurationsToSelect.TryGetValue(gewerkId, out var configurationNameToSelect);
            if (string.IsNullOrEmpty(configurationNameToSelect))
            {
                configurationNameToSelect = gewerkConfigurations.FirstOrDefault()?.ConfigurationName;
            }

            var selectedConfiguration = TryGet(gewerkConfigurations, configurationNameToSelect) ?? gewerkConfigurations.FirstOrDefault();
            this._selectedConfigurations[gewerkId] = selectedConfiguration;
        }

        /// <summary>
        /// Replaces one GewerkId's configurations with those from the default directory, keeping
        /// the current selection by name when the default set contains it; other GewerkIds are
        /// untouched.
        /// </summary>
        public void ResetToStandardConfigurations(GewerkId gewerkId)
        {
            lock (this)
            {
                // The names are captured before removal, because the selected entries are about to
                // leave the list.
                IDictionary<GewerkId, string> configurationsToSelect = GetSelectedConfigurationNames();

                // ToArray materializes the query first; removing while the deferred query is being
                // enumerated would throw.
                var oldGewerkConfigurations = GetGewerkConfigurations(gewerkId).ToArray();
                foreach (var configurationData in oldGewerkConfigurations)
                {
                    _availableConfigurations.Remove(configurationData);
                }

                // If the default directory is missing, this GewerkId ends with no configurations
                // and a null selection.
                ReadConfigurationFiles(_defaultConfigDir, gewerkId);

                var newGewerkConfigurations = GetGewerkConfigurations(gewerkId).ToArray();
                SetSelectedConfigurationOfGewerk(gewerkId, newGewerkConfigurations, configurationsToSelect);
            }
            RepositoryChanged?.Invoke(this, new RepositoryChangedEventArgs(gewerkId));
        }

        /// <summary>
        /// Returns the first entry whose name is equal by case-sensitive ==, or null.
        /// </summary>
        private RbzConfigurationData TryGet(IEnumerable<RbzConfigurationData> configurations, string nameOfConfiguration)
        {
            return configurations.FirstOrDefault(c => c.ConfigurationName == nameOfConfiguration);
        }

        /// <summary>
        /// Rewrites the directory from scratch: it is deleted with all its contents, recreated,
        /// filled with one file per configuration, and then given Settings.cfg.
        /// </summary>
        public void Save(string rbzDirectory)
        {
            lock (this)
            {
                if (Directory.Exists(rbzDirectory))
                {
                    Directory.Delete(rbzDirectory, true);
                }
                Directory.CreateDirectory(rbzDirectory);

                foreach (var configurationData in _availableConfigurations)
                {
                    var fileName = ComputeConfigurationFileName(rbzDirectory, configurationData);
                    WriteConfigurationToFile(configurationData.RbzConfig, fileName);
                }

                RepositorySettings.Save(rbzDirectory, GetSelectedConfigurationNames());
            }
        }

        private string ComputeConfigurationFileName(string rbzDirectory, RbzConfigurationData configurationData)
        {
            // The read side recovers the name with GetFileNameWithoutExtension; for example,
            // a.b.rbz-X has the extension .rbz-X and gives back a.b.
            return Path.Combine(rbzDirectory, configurationData.ConfigurationName + RbzConfigurationFileExtension + "-" + configurationData.GewerkId);
        }

        /// <summary>
        /// Null selections become null names; Load later treats these as no saved name and picks
        /// the first entry.
        /// </summary>
        private IDictionary<GewerkId, string> GetSelectedConfigurationNames()
        {
            return this._selectedConfigurations.ToDictionary(kv => kv.Key, kv => kv.Value?.ConfigurationName);
        }

        /// <summary>
        /// With gewerkId null, every file whose suffix parses is added, otherwise only that
        /// GewerkId's files; entries are appended without checking for existing names.
        /// </summary>
        private void ReadConfigurationFiles(string directory, GewerkId? gewerkId = null)
        {
            if (directory == null || !Directory.Exists(directory))
                return;

            var fileNames = GetFiles(directory);

            foreach (var fileName in fileNames)
            {
                // Files whose config has a null Architektur are skipped.
                var rbzConfig = TryLoadConfigurationFromFile(fileName);
                if (rbzConfig != null)
                {
                    var shortFilename = Path.GetFileNameWithoutExtension(fileName);
                    var gewerkIdFromFileName = TryGetGewerkIdFromFileName(fileName);
                    // When gewerkId is null, the lifted == is false, so the !HasValue branch
                    // admits every parsed GewerkId.
                    if (gewerkIdFromFileName.HasValue && (gewerkIdFromFileName == gewerkId || !gewerkId.HasValue))
                        _availableConfigurations.Add(new RbzConfigurationData(rbzConfig, shortFilename, gewerkIdFromFileName.Value));
                }
            }
        }

        /// <summary>
        /// Takes the text after the last '-' of the extension, uppercases it and parses it as
        /// GewerkId; for example, x.rbz-abc tries "ABC". Enum.TryParse also accepts numeric text.
        /// </summary>
        private GewerkId? TryGetGewerkIdFromFileName(string fileName)
        {
            var ext = Path.GetExtension(fileName);
            var gewerkString = ext?.Split('-').LastOrDefault()?.ToUpper();
            if (gewerkString != null && Enum.TryParse<GewerkId>(gewerkString, out var gewerkId))
                return gewerkId;

            return null;
        }

        private string[] GetFiles(string rbzDirectory)
        {
            // Matches *.rbz-* in the top directory only; subdirectories are not searched.
            var pattern = "*" + RbzConfigurationFileExtension + "-" + "*";
            return System.IO.Directory.GetFiles(rbzDirectory, pattern);
        }

        /// <summary>
        /// Treats a config without Architektur as unusable and returns null, which callers skip.
        /// </summary>
        private RbzConfig TryLoadConfigurationFromFile(string fileName)
        {
            var newConfig = RbzConfig.LoadFromFile(fileName);
            if (newConfig.Architektur == null)
                return null;

            return newConfig;
        }

        private void WriteConfigurationToFile(RbzConfig rbzConfig, string fileName)
        {
            rbzConfig.SaveToFile(fileName);
        }

        /// <summary>
        /// Adds a deep XML copy of the named configuration under destinationName, so edits to
        /// either copy do not reach the other; the selection stays as it was.
        /// </summary>
        public void DuplicateConfiguration(string sourceName, string destinationName, GewerkId gewerkId)
        {
            lock (this)
            {
                var gewerkConfigurations = GetGewerkConfigurations(gewerkId);
                var oldConfigData = TryGet(gewerkConfigurations, sourceName);
                var newConfigData = new RbzConfigurationData(
                    oldConfigData == null ? null : ObjectCopier.Clone(oldConfigData.RbzConfig),
                    destinationName,
                    gewerkId);
                _availableConfigurations.Add(newConfigData);
            }
            RepositoryChanged?.Invoke(this, new RepositoryChangedEventArgs(gewerkId));
        }

        /// <summary>
        /// Builds a new data object that shares the same RbzConfig instance, because
        /// RbzConfigurationData is read-only; the selection follows only when it pointed at the
        /// source name.
        /// </summary>
        public void RenameConfiguration(string sourceName, string destinationName, GewerkId gewerkId)
        {
            lock (this)
            {
                // TryGetSelectedConfiguration takes the same lock again; Monitor locks are
                // reentrant, so this does not deadlock.
                var oldSelectedName = this.TryGetSelectedConfiguration(gewerkId)?.ConfigurationName;

                var gewerkConfigurations = GetGewerkConfigurations(gewerkId);
                var configToRemove = TryGet(gewerkConfigurations, sourceName);

                _availableConfigurations.Remove(configToRemove);
                var newConfigData = new RbzConfigurationData(
                    configToRemove.RbzConfig,
                    destinationName,
                    gewerkId);
                _availableConfigurations.Add(newConfigData);

                if (oldSelectedName == sourceName)
                {
                    this._selectedConfigurations[gewerkId] = newConfigData;
                }
            }
            RepositoryChanged?.Invoke(this, new RepositoryChangedEventArgs(gewerkId));
        }

        /// <summary>
        /// If the removed entry was selected, the selection becomes null rather than moving to
        /// another entry.
        /// </summary>
        public void DeleteConfiguration(string nameOfFile, GewerkId gewerkId)
        {
            lock (this)
            {
                var oldSelectedName = this.TryGetSelectedConfiguration(gewerkId)?.ConfigurationName;

                var gewerkConfigurations = GetGewerkConfigurations(gewerkId);
                var configurationToRemove = TryGet(gewerkConfigurations, nameOfFile);

                _availableConfigurations.Remove(configurationToRemove);

                if (oldSelectedName == nameOfFile)
                {
                    this._selectedConfigurations[gewerkId] = null;
                }
            }
            RepositoryChanged?.Invoke(this, new RepositoryChangedEventArgs(gewerkId));
        }

        /// <summary>
        /// Adds user-directory files of this GewerkId whose names are not yet present and keeps
        /// existing entries as they are; the event fires only when something was added.
        /// </summary>
        public void ImportFromGlobalDirectory(GewerkId gewerkId)
        {
            bool anyNewConfig = false;
            lock (this)
            {
                if (Directory.Exists(_userConfigDir))
                {
                    foreach (var fileName in GetFiles(_userConfigDir))
                    {
                        var shortFilename = Path.GetFileNameWithoutExtension(fileName);
                        var gewerkIdFromFileName = TryGetGewerkIdFromFileName(fileName);
                        // The nullable comparison is false when the suffix does not parse, so such
                        // files are skipped.
                        if (gewerkId == gewerkIdFromFileName)
                        {
                            // The deferred query is re-evaluated on each pass, so files added
                            // earlier in this loop also count as present.
                            var gewerkConfigurations = GetGewerkConfigurations(gewerkId);
                            // The name is checked before loading, so files with known names are
                            // never parsed.
                            if (TryGet(gewerkConfigurations, shortFilename) == null)
                            {
                                var rbzConfig = TryLoadConfigurationFromFile(fileName);
                                if (rbzConfig != null)
                                {
                                    _availableConfigurations.Add(new RbzConfigurationData(rbzConfig, shortFilename, gewerkId));
                                    anyNewConfig = true;
                                }
                            }
                        }
                    }
                }
            }

            if (anyNewConfig)
            {
                RepositoryChanged?.Invoke(this, new RepositoryChangedEventArgs(gewerkId));
            }
        }

        /// <summary>
        /// Writes this GewerkId's configurations into the user directory without deleting other
        /// files there; no event is raised.
        /// </summary>
        public void ExportToGlobalDirectory(GewerkId gewerkId)
        {
            lock (this)
            {
                if (!Directory.Exists(_userConfigDir))
                {
                    Directory.CreateDirectory(_userConfigDir);
                }
                
                var gewerkConfigurations = GetGewerkConfigurations(gewerkId);

                foreach (var configurationData in gewerkConfigurations)
                {
                    var fileName = ComputeConfigurationFileName(_userConfigDir, configurationData);
                    WriteConfigurationToFile(configurationData.RbzConfig, fileName);
                }
            }
        }

        /// <summary>
        /// The editor works on a deep copy outside the lock, so other calls are not blocked while
        /// it runs; a false result discards the copy and changes nothing.
        /// </summary>
        public bool EditConfiguration(RbzConfigurationData sourceData, Func<RbzConfigurationData, bool> configurationEditor)
        {
            var gewerkId = sourceData.GewerkId;
            var editableData = new RbzConfigurationData(ObjectCopier.Clone(sourceData.RbzConfig), sourceData.ConfigurationName, gewerkId);

            var wasEdited = configurationEditor(editableData);
            if (!wasEdited)
                return false;

            lock (this)
            {
                // Object identity, not the name, decides whether the selection moves; if
                // sourceData is no longer in the list, Remove has no effect and editableData is
                // still added.
                var wasSelectedConfiguration = ReferenceEquals(sourceData, TryGetSelectedConfiguration(gewerkId));
                _availableConfigurations.Remove(sourceData);
                _availableConfigurations.Add(editableData);
                if (wasSelectedConfiguration)
                {
                    this._selectedConfigurations[gewerkId] = editableData;
                }
            }
            RepositoryChanged?.Invoke(this, new RepositoryChangedEventArgs(gewerkId));
            return true;
        }

        public class RepositorySettings
        {
            /// <summary>
            /// Starts empty, so a file without Selected entries still yields an array that Load can
            /// iterate.
            /// </summary>
            public GewerkConfigurationName[] Selected { get; set; } = new GewerkConfigurationName[0];

            /// <summary>
            /// Returns null when Settings.cfg is absent; malformed XML makes Deserialize throw.
            /// </summary>
            internal static RepositorySettings TryLoad(string rbzDirectory)
            {
                var settingsFileName = ComputeSettingsFileName(rbzDirectory);
                if (!File.Exists(settingsFileName))
                    return null;

                using (var streamReader = new StreamReader(settingsFileName))
                {
                    var xmlSerializer = new XmlSerializer(typeof(RepositorySettings));
                    return (RepositorySettings)xmlSerializer.Deserialize(streamReader);
                }
            }

            private static string ComputeSettingsFileName(string rbzDirectory)
            {
                return Path.Combine(rbzDirectory, "Settings.cfg");
            }

            internal static void Save(string rbzDirectory, IDictionary<GewerkId, string> selectedConfigurations)
            {
                var settingsFileName = ComputeSettingsFileName(rbzDirectory);

                var names = selectedConfigurations.Select(c => new GewerkConfigurationName
                {
                    GewerkId = c.Key,
                    ConfigurationName = c.Value
                }).ToArray();

                var settings = new RepositorySettings
                {
                    Selected = names
                };

                // FileMode.Create truncates an existing Settings.cfg before writing.
                using (var fileStream = new FileStream(settingsFileName, FileMode.Create))
                {
                    var xmlSerializer = new XmlSerializer(typeof(RepositorySettings));
                    xmlSerializer.Serialize(fileStream, settings);
                }
            }
        }

        private class RbzConfigurationDataComparer : IComparer<RbzConfigurationData>
        {
            /// <summary>
            /// Compares names case-insensitively in the current culture; string.Compare places a
            /// null name before any string.
            /// </summary>
            public int Compare(RbzConfigurationData viewModel1, RbzConfigurationData viewModel2)
            {
                return string.Compare(viewModel1?.ConfigurationName, viewModel2?.ConfigurationName, StringComparison.CurrentCultureIgnoreCase);
            }
        }
    }
}
