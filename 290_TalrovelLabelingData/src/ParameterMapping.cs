/*
 * Keeps parameter mapping settings in memory keyed by Id and moves them to and from XML files with
 * XmlSerializer. A file holds one Types.ParameterMapping object with a version string and a list
 * of items. Loading copies each item's five fields into a new TSetting, and saving copies them
 * back into plain ParameterMappingSetting items. Lookups, stores and Assign work on the
 * dictionary, and Clone goes through Assign, giving a copy with fresh TSetting objects.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Talrovel.Labeling.Data.Types;

namespace Talrovel.Labeling.Data
{
    internal class ParameterMapping<TSetting> : IParameterMapping where TSetting : ParameterMappingSetting, new()
    {
        /// <summary>
        /// Keyed with the default string comparer, so ids here are case-sensitive, unlike in
        /// labeling templates.
        /// </summary>
        private Dictionary<string, TSetting> _parameterMappings;

        /// <summary>
        /// Written into every saved file; LoadFromFile does not read it back.
        /// </summary>
        private const string ParameterMappingFileVersion = "1.00";

        public ParameterMapping(string fullFileName)
        {
            _parameterMappings = LoadFromFile(fullFileName);
            DisplayName = Path.GetFileNameWithoutExtension(fullFileName);
        }

        /// <summary>
        /// Only Clone calls this.
        /// </summary>
        private ParameterMapping(ParameterMapping<TSetting> source)
        {
            Assign(source);
            DisplayName = source.DisplayName;
        }

        /// <summary>
        /// Keeps the passed dictionary itself, so changes made through this object show up in the
        /// caller's dictionary and the other way round.
        /// </summary>
        public ParameterMapping(Dictionary<string, TSetting> dict, string fullFileName)
        {
            DisplayName = Path.GetFileNameWithoutExtension(fullFileName);
            _parameterMappings = dict;
        }

        /// <summary>
        /// Unlike the labeling template name, this is not trimmed or checked for characters.
        /// </summary>
        public string DisplayName { get; set; }

        public void Assign(IParameterMapping other)
        {
            var parameterMappingSettings = other.GetParameterMappingSettings();
            // Old entries are dropped; a duplicate Id in other makes Add throw part way through.
            _parameterMappings = new();

            foreach (var parameterMappingSetting in parameterMappingSettings)
            {
                var newParameterMappingSetting = new TSetting();
                newParameterMappingSetting.Assign(parameterMappingSetting);
                _parameterMappings.Add(newParameterMappingSetting.Id, newParameterMappingSetting);
            }
        }

        public void ClearAll()
        {
            _parameterMappings.Clear();
        }

        public IParameterMapping Clone()
        {
            return new ParameterMapping<TSetting>(this);
        }

        public ParameterMappingSetting GetParameterMappingSetting(string beschriftungsTyp)
        {
            if (!_parameterMappings.ContainsKey(beschriftungsTyp))
            {
                return null;
            }

            return _parameterMappings[beschriftungsTyp];
        }

        public List<ParameterMappingSetting> GetParameterMappingSettings()
        {
            // Returns a new list on each call, but it holds the same setting objects.
            return _parameterMappings.Values.ToList<ParameterMappingSetting>();
        }

        public void SaveToFile(string filename)
        {
            var parameterMapping = new ParameterMapping
            {
                Version = ParameterMappingFileVersion,
                ParameterMappingItems = new(),
            };

            foreach (var paramMappingSetting in this._parameterMappings.Values)
            {
                // Only these five properties are written, so extra properties of a TSetting
                // subclass are not saved.
                var newParamMappingSetting = new ParameterMappingSetting
                {
                    BeschriftungBauteilKlasseTypeName = paramMappingSetting.BeschriftungBauteilKlasseTypeName,
                    BeschriftungBauteilMerkmalTypeName = paramMappingSetting.BeschriftungBauteilMerkmalTypeName,
                    BeschriftungsBauteilKlasseDisplayName = paramMappingSetting.BeschriftungsBauteilKlasseDisplayName,
                    RevitParameter = paramMappingSetting.RevitParameter,
                    Id = paramMappingSetting.Id
                };

                parameterMapping.ParameterMappingItems.Add(newParamMappingSetting);
            }

            // Creates the file or overwrites it.
            using var writer = new StreamWriter(filename);
            var serializer = new XmlSerializer(typeof(ParameterMapping));
            serializer.Serialize(writer, parameterMapping);
        }

        /// <summary>
        /// Setzt die Beschriftungseinstellungen für einen bestimmten Beschriftungstyp ab.
        /// Bestehende Eiunstellungen werden überschrieben.
        /// </summary>
        /// <param name="beschriftungsTyp">Id des Beschriftungstyp</param>
        /// <param name="setting">Einstellung</param>
        public void StoreParameterMappingSetting(string beschriftungsTyp, ParameterMappingSetting setting)
        {
            // An existing entry is updated in place; a new one comes from CreateSetting.
            if (_parameterMappings.ContainsKey(beschriftungsTyp))
            {
                _parameterMappings[beschriftungsTyp].Assign(setting);
            }
            else
            {
                var newLabelingSetting = CreateSetting(beschriftungsTyp);
                newLabelingSetting.Assign(setting);
                _parameterMappings.Add(beschriftungsTyp, newLabelingSetting);
            }
        }

        private TSetting CreateSetting(string id)
        {
            var newLabelingSetting = new TSetting();
            newLabelingSetting.Id = id;
            return newLabelingSetting;
        }

        public static void SaveMapping(string fullFileName, ParameterMapping parameterMappings)
        {
            using var writer = new StreamWriter(fullFileName);
            var serializer = new XmlSerializer(typeof(ParameterMapping));
            serializer.Serialize(writer, parameterMappings);
        }

        public override string ToString()
        {
            return DisplayName;
        }

        /// <summary>
        /// Returns the serializable form without building settings; SaveMapping writes the same
        /// shape.
        /// </summary>
        public static ParameterMapping LoadMapping(string fullFileName)
        {
            ParameterMapping parameterMapping;

            using (var fileStream = File.OpenRead(fullFileName))
            {
                var serializer = new XmlSerializer(typeof(ParameterMapping));
                parameterMapping = (ParameterMapping)serializer.Deserialize(fileStream);
            }

            return parameterMapping;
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
                var parameterMappingDictionary = new Dictionary<string, TSetting>();

                var paramterMappings = LoadMapping(filename);

                for (var i = 0; i < paramterMappings.ParameterMappingItems.Count; i++)
                {
                    var paramMappingSetting = paramterMappings.ParameterMappingItems[i];
                    var labelingSetting = CreateSetting(i.ToString());
                    labelingSetting.BeschriftungBauteilKlasseTypeName =
                        paramMappingSetting.BeschriftungBauteilKlasseTypeName;
                    labelingSetting.BeschriftungBauteilMerkmalTypeName =
                        paramMappingSetting.BeschriftungBauteilMerkmalTypeName;
                    labelingSetting.BeschriftungsBauteilKlasseDisplayName =
                        paramMappingSetting.BeschriftungsBauteilKlasseDisplayName;
                    labelingSetting.RevitParameter = paramMappingSetting.RevitParameter;
                    // The Id is set again from the item, so the dictionary key and the setting's
                    // Id are both the file's Id.
                    labelingSetting.Id = paramMappingSetting.Id;

                    // A duplicate or null Id makes Add throw, which ends the load through the
                    // catch.
                    parameterMappingDictionary.Add(paramMappingSetting.Id,
                        labelingSetting);
                }

                return parameterMappingDictionary;
            }
            catch (Exception)
            {
                // Every failure, including a missing file or malformed XML, becomes the resource
                // message formatted with the file name; the cause is not kept.
                throw new Exception(
                    string.Format(Properties.Resource.CanNotLoadParameterMappings, filename));
            }
        }
    }
}
