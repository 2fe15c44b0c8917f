/*
 * Holds one preset of type TPreset, read from and written to an XML file with XmlSerializer. The
 * constructor loads the installation default at once, so Preset is set before first use. Load
 * switches FileName and Preset together. SaveChanges writes only when FileName lies inside the
 * user configuration directory, so an installation preset is saved only through SaveChangesAs to a
 * user path.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using Talrovel.Common.Services.Contracts.Persistence;

namespace Talrovel.Common.Services.Persistence
{
    /// <summary>
    /// Voreinstellungen (Presets) als XML-Dateien mit eigener Endung: die der Installation im
    /// Konfigurationsordner (nur lesbar), die des Benutzers im Benutzerkonfigurationsordner (editierbar).
    /// Fehlt eine Datei, gilt der Default aus createDefaultOptions.
    /// </summary>
    public class PresetsRepository<TPreset> : IPresetsRepository<TPreset>
    {
        private readonly string _applicationConfigDirectory;
        private readonly string _userConfigDirectory;
        private readonly string _defaultPresetName;
        private readonly Func<TPreset> _createDefaultOptions;

        public PresetsRepository(string applicationConfigDirectory, string userConfigDirectory, string defaultOptionsFileExtension,
            string defaultPresetName, Func<TPreset> createDefaultOptions)
        {
            _applicationConfigDirectory = applicationConfigDirectory;
            _userConfigDirectory = userConfigDirectory;
            Extension = defaultOptionsFileExtension;
            _defaultPresetName = defaultPresetName;
            _createDefaultOptions = createDefaultOptions;
            Load(DefaultFilename);
        }

        public string Extension { get; }

        public string FileName { get; set; }

        /// <summary>
        /// A name already ending in Extension, in any case, is kept: with Extension ".preset",
        /// "Standard" becomes "Standard.preset" while "Standard.PRESET" stays as is.
        /// </summary>
        public string DefaultFilename => Path.Combine(_applicationConfigDirectory ?? string.Empty,
            _defaultPresetName.EndsWith(Extension, StringComparison.OrdinalIgnoreCase) ? _defaultPresetName : _defaultPresetName + Extension);

        public bool IsEditable => IsEditablePath(FileName);

        public TPreset Preset { get; set; }

        public bool IsEditablePath(string path)
        {
            if (string.IsNullOrEmpty(path) || string.IsNullOrEmpty(_userConfigDirectory))
                return false;

            // Appending the separator makes the test match whole directory names: for C:\Cfg,
            // C:\Cfg\a.preset passes but C:\CfgOld\a.preset does not.
            var directory = Path.GetFullPath(_userConfigDirectory).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            return Path.GetFullPath(path).StartsWith(directory, StringComparison.OrdinalIgnoreCase);
        }

        public TPreset Load(string filename)
        {
            // FileName is taken even for a missing file, so the default from createDefaultOptions
            // is later saved to that path.
            FileName = filename;
            if (File.Exists(filename))
            {
                using (var stream = File.OpenRead(filename))
                    Preset = (TPreset)new XmlSerializer(typeof(TPreset)).Deserialize(stream);
            }
            else
            {
                Preset = _createDefaultOptions();
            }
            return Preset;
        }

        /// <summary>
        /// Speichert das Preset unter <see cref="FileName"/>; Presets der Installation bleiben unverändert.
        /// </summary>
        /// <returns>Die Anzahl der gespeicherten Presets.</returns>
        public int SaveChanges()
        {
            // Paths outside the user configuration directory, including the installation default,
            // return 0 without touching the disk.
            if (!IsEditable)
                return 0;

            Directory.CreateDirectory(Path.GetDirectoryName(FileName));
            using (var stream = File.Create(FileName))
                new XmlSerializer(typeof(TPreset)).Serialize(stream, Preset);
            return 1;
        }

        public void SaveChangesAs(string filename)
        {
            // FileName changes even when the new path is not editable and nothing is written.
            FileName = filename;
            SaveChanges();
        }
    }
}
