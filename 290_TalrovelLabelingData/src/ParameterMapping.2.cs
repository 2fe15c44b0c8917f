/*
 * Holds label parameter mappings in memory as a dictionary of settings keyed by string, and moves
 * them to and from an XML file through the serializable Types.ParameterMapping. Loading reads the
 * file with LoadMapping, turns each item into a TSetting made by CreateSetting and keys it by the
 * item's Id. Saving copies each setting's four fields back into items and serializes them. Assign
 * and the copy constructor rebuild the dictionary from any other IParameterMapping, which is how
 * Clone works.
 */
using Talrovel.Labeling.Data.Types;

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace Talrovel.Labeling.Data
{
    class ParameterMapping<TSetting> : IParameterMapping where TSetting : ParameterMappingSetting, new()
    {
        #region Variables

        /// <summary>
        /// Keys are setting Ids when loaded or assigned, or the label type passed to
        /// StoreParameterMappingSetting; every constructor assigns this field.
        /// </summary>
        private Dictionary<string, TSetting> _parameterMappings;

        public string DisplayName { get; set; }

        #endregion
        #region Constructor

        public ParameterMapping(string fullFileName)
        {
            _parameterMappings = LoadFromFile(fullFileName);
            // The name is the file name without folder or extension, e.g. C:\Maps\Wand.xml gives
            // Wand; ToString returns it.
            this.DisplayName = Path.GetFileNameWithoutExtension(fullFileName);
        }

        public ParameterMapping(ParameterMapping<TSetting> source)
        {
            Assign(source);
            this.DisplayName = source.DisplayName;
        }

        /// <summary>
        /// Keeps the given dictionary itself, not a copy, so later changes by the caller show up
        /// here; the file name only supplies DisplayName.
        /// </summary>
        public ParameterMapping(Dictionary<string, TSetting> dict, string fullFileName)
        {
            this.DisplayName = Path.GetFileNameWithoutExtension(fullFileName);
            _parameterMappings = dict;
        }

        #endregion
        #region Methods

        public void Assign(IParameterMapping other)
        {
            var parameterMappings = other.GetParameterMappingSettings();
            // Replaces the whole dictionary rather than merging; each item is copied into a new
            // TSetting, and an Id that occurs twice makes Add throw.
            _parameterMappings = new Dictionary<string, TSetting>();
            foreach (var item in parameterMappings)
            {
                TSetting setting = new TSetting();
                setting.Assign(item);
                _parameterMappings.Add(setting.Id, setting);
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
            // An unknown label type gives null rather than an exception; a found setting is the
            // stored instance itself.
            if (!_parameterMappings.ContainsKey(beschriftungsTyp))
                return null;
            return _parameterMappings[beschriftungsTyp];
        }

        public List<ParameterMappingSetting> GetParameterMappingSettings()
        {
            // Builds a new list on each call, so adding to or removing from it leaves the mapping
            // unchanged.
            return _parameterMappings.Values.ToList<ParameterMappingSetting>();
        }

        public void SaveToFile(string filename)
        {
            var parameterMapping = new Types.ParameterMapping();
            parameterMapping.ParameterMappingItems = new List<ParameterMappingItem>();

            foreach (var setting in _parameterMappings.Values)
            {
                var pmItem = new ParameterMappingItem();
                pmItem.BeschriftungBauteilMerkmal = setting.BeschriftungBauteilMerkmal;
                pmItem.BeschriftungsBauteilKlasse = setting.BeschriftungsBauteilKlasse;
                pmItem.RevitParameter = setting.RevitParameter;
                pmItem.Id = setting.Id;
                parameterMapping.ParameterMappingItems.Add(pmItem);
            }

            // StreamWriter creates the file or overwrites an existing one; items are written in
            // dictionary enumeration order.
            using (StreamWriter stream = new StreamWriter(filename))
            {
                XmlSerializer xs = new XmlSerializer(typeof(Types.ParameterMapping));
                xs.Serialize(stream, parameterMapping);
            }
        }

        public void StoreParameterMappingSetting(string beschriftungsTyp, ParameterMappingSetting setting)
        {
            // An existing entry is updated in place and keeps its object; a new one first gets the
            // label type as its Id via CreateSetting, then copies the rest.
            if (_parameterMappings.ContainsKey(beschriftungsTyp))
                _parameterMappings[beschriftungsTyp].Assign(setting);
            else
            {
                TSetting destinationSetting = CreateSetting(beschriftungsTyp);
                destinationSetting.Assign(setting);
                _parameterMappings.Add(beschriftungsTyp, destinationSetting);
            }
        }

        /// <summary>
        /// Virtual so derived mappings can prepare settings differently; storing and loading both
        /// create their settings through it.
        /// </summary>
        public virtual TSetting CreateSetting(string id)
        {
            TSetting setting = new TSetting();
            setting.Id = id;
            return setting;
        }

        public static void SaveMapping(string fullFileName, Types.ParameterMapping parameterMappings)
        {
            using (StreamWriter stream = new StreamWriter(fullFileName))
            {
                XmlSerializer xs = new XmlSerializer(typeof(Types.ParameterMapping));
                xs.Serialize(stream, parameterMappings);
            }
        }

        public override string ToString()
        {
            return this.DisplayName;
        }
        public static Types.ParameterMapping LoadMapping(string fullFileName)
        {
            Types.ParameterMapping parameterMapping;
            using (FileStream stream = File.OpenRead(fullFileName))
            {
                XmlSerializer xs = new XmlSerializer(typeof(Types.ParameterMapping));
                parameterMapping = (Types.ParameterMapping)xs.Deserialize(stream);
            }
            return parameterMapping;
        }

        #endregion
        #region PrivatMethods

        private Dictionary<string, TSetting> LoadFromFile(string filename)
        {
            try
            {
                Dictionary<string, TSetting> dictionary = new Dictionary<string, TSetting>();
                Types.ParameterMapping parameterMapping = LoadMapping(filename);

                for (int i = 0; i < parameterMapping.ParameterMappingItems.Count; i++)
                {
                    var item = parameterMapping.ParameterMappingItems[i];
                    TSetting setting = CreateSetting(i.ToString());
                    setting.BeschriftungsBauteilKlasse = item.BeschriftungsBauteilKlasse;
                    setting.BeschriftungBauteilMerkmal = item.BeschriftungBauteilMerkmal;
                    setting.RevitParameter = item.RevitParameter;
                    setting.Id = item.Id;
                    // A duplicate Id in the file makes Add throw, which ends the whole load.
                    dictionary.Add(item.Id, setting);
                }
                return dictionary;
            }
            catch (Exception)
            {
                // Any failure, such as a missing file, invalid XML or a duplicate Id, surfaces as
                // this one message naming the file.
                throw new Exception("Die Parametermappings '" + filename + "' konnten nicht geladen werden.");
            }
        }
        #endregion
    }
}
