/*
 * Loads, edits and saves labeling templates as XML files, one file per template in a directory.
 * LabelingTemplate<TSetting> holds TSetting objects keyed by object type id, ignoring case.
 * Loading and saving use reflection over the properties marked with TemplatePropertyAttribute, so
 * each marked property becomes a child element named by the attribute, next to an ObjectTypeId
 * element. LabelingPersistence builds one template per *.beschriftungsvorlage file, taking the
 * file name without extension as DisplayName. It writes templates back as DisplayName plus that
 * extension and removes template files that no longer have a matching template.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using Talrovel.Labeling.Data.Types;

namespace Talrovel.Labeling.Data
{
    /// <summary>
    /// TSetting needs a parameterless constructor because loading, Assign and CreateSetting create
    /// it directly.
    /// </summary>
    internal class LabelingTemplate<TSetting> : ILabelingTemplate where TSetting : LabelingSetting, new()
    {
        #region -- members --

        /// <summary>
        /// Trimmed and checked name, null until a constructor sets it; LabelingPersistence uses it
        /// as the file name stem when saving.
        /// </summary>
        private string _displayName;
        /// <summary>
        /// Loading and Assign both build this with BeschriftungsIdComparer, so 'Wall' and 'WALL'
        /// are the same key.
        /// </summary>
        private Dictionary<string, TSetting> _labelingTemplates;

        #endregion
        #region -- constructor --

        /// <summary>
        /// Lädt die Beschriftungsvorlage aus einer Datei.
        /// </summary>
        /// <param name="fullFileName">Dateiname</param>
        public LabelingTemplate(string fullFileName)
        {
            // Loading runs first, so a file that cannot be read makes the constructor throw before
            // DisplayName is set; for Standard.beschriftungsvorlage the name becomes Standard.
            _labelingTemplates = LoadFromFile(fullFileName);
            DisplayName = Path.GetFileNameWithoutExtension(fullFileName);
        }

        /// <summary>
        /// Used by Clone; Assign copies the settings into fresh TSetting instances, so editing the
        /// clone's settings leaves the source's objects untouched.
        /// </summary>
        public LabelingTemplate(LabelingTemplate<TSetting> source)
        {
            Assign(source);
            DisplayName = source.DisplayName;
        }

        #endregion

        #region -- ILabelingTemplate implementation  --

        /// <summary>
        /// Liest oder setzt den Namen der Vorlage.
        /// </summary>
        public string DisplayName
        {
            get => _displayName;
            set
            {
                // The comparison uses the untrimmed value, so setting ' A ' when the name is 'A'
                // still runs the check and ends as 'A'.
                if (value != _displayName)
                {
                    var neuerVorlagenName = value.Trim();
                    // Throws before the field changes, so a rejected name leaves the old name in
                    // place.
                    CheckTemplateName(neuerVorlagenName);
                    _displayName = neuerVorlagenName;
                }
            }
        }

        /// <summary>
        /// Replaces every setting with a fresh TSetting copy of other's settings, keyed by each
        /// copy's Id; two ids that differ only in case make Add throw.
        /// </summary>
        public void Assign(ILabelingTemplate other)
        {
            // Read before the dictionary is replaced, so Assign(this) still enumerates the old
            // settings.
            var beschriftungsSettings = other.GetLabelingSettings();
            _labelingTemplates = new Dictionary<string, TSetting>(new BeschriftungsIdComparer());
            foreach (var labelingSetting in beschriftungsSettings)
            {
                var newLabelingSetting = new TSetting();
                newLabelingSetting.Assign(labelingSetting);
                _labelingTemplates.Add(newLabelingSetting.Id, newLabelingSetting);
            }
        }

        public ILabelingTemplate Clone()
        {
            return new LabelingTemplate<TSetting>(this);
        }

        /// <summary>
        /// Erzeugt eine neue Beschriftungseinstellung mit der angegebenen Id.
        /// </summary>
        /// <param name="id">Id des Beschriftungstyp</param>
        /// <returns>Neue Beschriftungseinstellung</returns>
        public virtual TSetting CreateSetting(string id)
        {
            // Virtual so a subclass can prepare new settings; LoadFromFile and
            // StoreLabelingSetting create through it, while Assign uses new TSetting directly.
            var newLabelingSetting = new TSetting();
            newLabelingSetting.Id = id;
            return newLabelingSetting;
        }

        /// <summary>
        /// Ruft die Beschriftungseinstellungen für einen bestimmten Beschriftungstyp aus der aktuellen Beschriftungsvorlage ab.
        /// </summary>
        public LabelingSetting GetLabelingSetting(string beschriftungsTyp)
        {
            // An unknown type gives null, not an exception; the lookup ignores case.
            if (!_labelingTemplates.ContainsKey(beschriftungsTyp))
            {
                return null;
            }

            return _labelingTemplates[beschriftungsTyp];
        }

        /// <summary>
        /// Ruft die BeschriftungsSetting-Objekte dieser Vorlage ab.
        /// </summary>
        public IEnumerable<LabelingSetting> GetLabelingSettings()
        {
            // Returns the values view of the current dictionary, not a copy, so callers get the
            // stored setting objects themselves.
            return _labelingTemplates.Values;
        }

        /// <summary>
        /// Speichert die Beschriftungsvorlage in eine XML-Datei.
        /// </summary>
        public void SaveToFile(string filename)
        {
            // The root carries a default namespace, but the child elements below are created
            // without one; LoadFromFile matches by local-name() and so reads both.
            var doc = new XmlDocument();
            doc.LoadXml(
                "<?xml version=\"1.0\" standalone=\"yes\"?><BeschriftungsVorlageDataSet xmlns=\"http://tempuri.org/BeschriftungDataSet.xsd\" />");
            foreach (var beschriftungsSetting in _labelingTemplates.Values)
            {
                var settingNode = doc.CreateElement("BeschriftungsSettings");

                // Id has no TemplatePropertyAttribute, so it is written here as ObjectTypeId, the
                // element LoadFromFile uses as key.
                var idNode = doc.CreateElement("ObjectTypeId");
                idNode.InnerText = beschriftungsSetting.Id;
                settingNode.AppendChild(idNode);

                // GetType() is the runtime type, so marked properties of a TSetting subclass are
                // written too; for plain LabelingSetting these are Merkmale and MerkmalFormat.
                var templatePropertyProperties = beschriftungsSetting
                    .GetType()
                    .GetProperties().Where(p => p.GetCustomAttribute(typeof(TemplatePropertyAttribute)) != null);

                foreach (var templatePropertyProperty in templatePropertyProperties)
                {
                    var templatePropertyAttribute = (TemplatePropertyAttribute)templatePropertyProperty
                        .GetCustomAttribute(
                            typeof(TemplatePropertyAttribute));
                    var node = doc.CreateElement(templatePropertyAttribute.PropertyName);
                    // Invariant culture keeps the text independent of the user's locale; a null
                    // value becomes an empty element, which loads back as an empty string for a
                    // string property.
                    node.InnerText = Convert.ToString(templatePropertyProperty.GetValue(beschriftungsSetting),
                        System.Globalization.CultureInfo.InvariantCulture);
                    settingNode.AppendChild(node);
                }
                doc.DocumentElement!.AppendChild(settingNode);
            }
            // Overwrites an existing file of the same name.
            doc.Save(filename);
        }

        /// <summary>
        /// Setzt die Beschriftungseinstellungen für einen bestimmten Beschriftungstyp ab.
        /// Bestehende Eiunstellungen werden überschrieben.
        /// </summary>
        /// <param name="beschriftungsTyp">Id des Beschriftungstyp</param>
        /// <param name="setting">Einstellung</param>
        public void StoreLabelingSetting(string beschriftungsTyp, LabelingSetting setting)
        {
            // An existing entry is updated in place, so callers holding that object see the
            // change; otherwise a new TSetting from CreateSetting is filled and added.
            if (_labelingTemplates.ContainsKey(beschriftungsTyp))
            {
                _labelingTemplates[beschriftungsTyp].Assign(setting);
            }
            else
            {
                var newLabelingSetting = CreateSetting(beschriftungsTyp);
                newLabelingSetting.Assign(setting);
                _labelingTemplates.Add(beschriftungsTyp, newLabelingSetting);
            }
        }

        /// <summary>
        /// Ruft den DisplayName als Zeichenfolgendarstellung der Vorlage ab
        /// </summary>
        /// <returns>String representation of the m_displayName field.</returns>
        public override string ToString()
        {
            return DisplayName;
        }

        #endregion
        #region -- non-public --

        /// <summary>
        /// Prüft den Namen einer Vorlage.
        /// Namen mit einem der folgenden verbotenen Zeichen sind nicht zulässig: " &amp; * : &lt; &gt; ? / \ |
        /// </summary>
        /// <param name="neuerVorlagenName">Name der neuen Vorlage.</param>
        /// <exception cref="System.Exception">Wird ausgelöst, wenn der Vorlagenname Zeichen enthält,
        /// die nicht für den Dateinamen verwendet werden dürfen.</exception>
        private static void CheckTemplateName(string neuerVorlagenName)
        {
            // Characters refused because the name becomes a file name; for example 'A/B' throws.
            char[] invalidFileNameChars = { '"', '&', '*', ':', '<', '>', '?', '/', '\\', '|' };
            if (invalidFileNameChars.Any(neuerVorlagenName.Contains))
            {
                // The message lists the characters joined with no separator.
                throw new System.Exception(
                    "Der Name einer Vorlage darf keines der folgenden Zeichen enthalten: " +
                    string.Join(null, invalidFileNameChars));
            }
        }

        /// <summary>
        /// Lädt die Beschriftungsvorlage aus einer XML-Datei.
        /// </summary>
        /// <param name="filename">Name der Beschrifutngsvorlage Datei.</param>
        /// <returns>Liste an Labelings.</returns>
        private Dictionary<string, TSetting> LoadFromFile(string filename)
        {
            try
            {
                // Same case-insensitive comparer as Assign.
                var beschriftungsSettingDictionary = new Dictionary<string, TSetting>(new BeschriftungsIdComparer());
                var doc = new XmlDocument();
                doc.Load(filename);
                // Matching by local name finds the blocks whether or not they carry the root's
                // namespace; a missing root or no match gives an empty sequence and so an empty
                // template.
                var nodes = doc.DocumentElement?.SelectNodes("*[local-name()='BeschriftungsSettings']")?
                    .OfType<XmlNode>() ??
                    Enumerable
                        .Empty<XmlNode>(); // if no beschriftungsSettings-Blocks are found, nodes return with null.
                foreach (var node in nodes)
                {
                    var settingTypId = node
                        .SelectSingleNode("*[local-name()='ObjectTypeId']")?
                        .InnerText;

                    // Blocks with no ObjectTypeId, or an empty one, are skipped without error.
                    if (string.IsNullOrEmpty(settingTypId))
                    {
                        continue;
                    }

                    var labelingSetting = CreateSetting(settingTypId);

                    var templatePropertyProperties =
                        labelingSetting.GetType().GetProperties()
                            .Where(p => p.GetCustomAttribute(typeof(TemplatePropertyAttribute)) != null);

                    foreach (var templatePropertyProperty in templatePropertyProperties)
                    {
                        var templatePropertyAttribute = (TemplatePropertyAttribute)templatePropertyProperty
                            .GetCustomAttribute(
                                typeof(TemplatePropertyAttribute));


                        var xmlPropertyName = templatePropertyAttribute.PropertyName;
                        // The element name comes from the attribute, not from the C# property
                        // name.
                        var value = node.SelectSingleNode("*[local-name()='" + xmlPropertyName + "']")?.InnerText;

                        // A missing element leaves the value that CreateSetting produced.
                        if (value != null)
                        {
                            // Converts the text to the property type with invariant culture; text
                            // that cannot be converted throws, and the catch below ends the whole
                            // load.
                            templatePropertyProperty.SetValue(labelingSetting,
                                Convert.ChangeType(value, templatePropertyProperty.PropertyType,
                                    System.Globalization.CultureInfo.InvariantCulture));
                        }
                    }

                    // only add the first one occurance of a id
                    if (settingTypId != null && !beschriftungsSettingDictionary.ContainsKey(settingTypId))
                    {
                        // The check ignores case: for blocks 'Wall' then 'WALL' only the first is
                        // kept, and later duplicates are dropped after being parsed.
                        beschriftungsSettingDictionary.Add(settingTypId,
                            labelingSetting);
                    }
                }

                return beschriftungsSettingDictionary;
            }
            catch (System.Exception ie)
            {
                // Any failure (missing file, malformed XML, conversion) becomes one Exception with
                // the file name and the cause's message; the original exception is not attached as
                // inner exception.
                throw new System.Exception(
                    $"Die Beschriftungsvorlage '{filename}' konnte nicht geladen werden. Bitte erstellen Sie eine neue Beschriftungsvorlage oder setzen sie die Beschriftung auf Standardeinstellungen zurück. (Fehlerursache: {ie.Message})");
            }
        }

        #endregion
        #region -- BeschriftungsIdComparer (class) --

        /// <summary>
        /// Vergleicht zwei BeschriftungsIds ohne Beachtung der Groß-/Klein-Schreibung.
        /// </summary>
        private class BeschriftungsIdComparer : IEqualityComparer<string>
        {
            /// <summary>
            /// Vergleicht 2 Id drei ohne Beachtung der Groß-/Klein-Schreibung auf Gleichheit.
            /// </summary>
            /// <param name="x">Die erste Id, die verglichen werden soll.</param>
            /// <param name="y">Die zweite Id, die verglichen werden soll.</param>
            /// <returns><c>true</c>, wenn die beiden Werte gleich sind; andernfalls <c>false</c>.</returns>
            public bool Equals(string x, string y)
            {
                // Ordinal comparison ignoring case, matching GetHashCode below so that equal ids
                // hash alike.
                return string.Compare(x, y, System.StringComparison.OrdinalIgnoreCase) == 0;
            }

            /// <summary>
            /// Gibt einen HashCode als ganze Zahl zurück.
            /// </summary>
            /// <param name="obj">Id</param>
            /// <returns>Gibt einen HashCode als ganze Zahl zurück</returns>
            public int GetHashCode(string obj)
            {
                return System.StringComparer.OrdinalIgnoreCase.GetHashCode(obj);
            }
        }

        #endregion
    }

    /// <summary>
    /// Static helpers that turn a directory of template files into template objects and back.
    /// </summary>
    public static class LabelingPersistence
    {
        /// <summary>
        /// Both the search pattern and the saved file names are built from this extension.
        /// </summary>
        private static readonly string TemplateFileExtension = ".beschriftungsvorlage";

        #region -- Template files ---

        public static IList<ILabelingTemplate> LoadTemplatesFromDirectory<TSetting>(string templateDirectory)
            where TSetting : LabelingSetting, new()
        {
            var templateList = new ObservableCollection<ILabelingTemplate>();
            // A null, empty or missing directory gives an empty list instead of an exception.
            if (string.IsNullOrEmpty(templateDirectory) || !Directory.Exists(templateDirectory))
            {
                return templateList;
            }

            // Each matching file becomes one template; a single unreadable file throws out of this
            // method and no list is returned.
            var files = Directory.GetFiles(templateDirectory, "*" + TemplateFileExtension);
            foreach (var templateFile in files)
            {
                templateList.Add(new LabelingTemplate<TSetting>(templateFile));
            }

            return templateList;
        }

        public static void SaveTemplatesToDirectory(string templateDirectory,
            IList<ILabelingTemplate> templateList)
        {
            // Old files are listed before anything is written, so the cleanup below compares
            // against the earlier state of the directory.
            var oldFiles = Directory.Exists(templateDirectory)
                ? Directory.GetFiles(templateDirectory, "*" + TemplateFileExtension)
                : new string[0];
            if (!Directory.Exists(templateDirectory))
            {
                Directory.CreateDirectory(templateDirectory);
            }

            var savedFileNames = new List<string>();
            foreach (var template in templateList)
            {
                // Two templates with the same DisplayName write the same file, and the later one
                // wins.
                var fileName = template.DisplayName + TemplateFileExtension;
                template.SaveToFile(Path.Combine(templateDirectory, fileName));
                savedFileNames.Add(fileName);
            }

            // Deletion runs only after every save succeeded. Example: old files A and B with
            // templates A and C leave A and C, and B is deleted. Names compare ignoring case.
            foreach (var oldFile in oldFiles)
            {
                if (!savedFileNames.Contains(Path.GetFileName(oldFile), StringComparer.OrdinalIgnoreCase))
                {
                    File.Delete(oldFile);
                }
            }
        }

        private static void ClearTemplateDirectory(string templateDirectory)
        {
            // A missing directory means there is nothing to delete; otherwise every file with the
            // template extension is removed.
            if (!Directory.Exists(templateDirectory))
            {
                return;
            }

            var files = Directory.GetFiles(templateDirectory, "*" + TemplateFileExtension);
            foreach (string file in files)
            {
                File.Delete(file);
            }
        }

        #endregion
    }
}
