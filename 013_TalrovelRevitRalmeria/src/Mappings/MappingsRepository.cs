/*
 * Resolves names to ids and ids to names from a mapping list that is loaded on the first lookup.
 * The list comes from the URI when its host answers a ping and the download parses. Otherwise it
 * comes from the cached last file or the default file, and the default file is chosen when it is
 * newer than the cache. A successful load fills two lookup dictionaries and writes the cache file,
 * so a later start without network access reuses the latest data.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;

namespace Talrovel.Revit.Ralmeria.Mappings
{
    public class MappingsRepository

    {
        private readonly string _uri;
        private readonly string _defaultMappingsFile;
        private readonly string _lastMappingsFile;
        /// <summary>
        /// Maps each lower-cased name to its id. It is null until loaded and is set back to null
        /// after a failed load, so the next lookup tries again.
        /// </summary>
        private Dictionary<string, string> _mappingToIdDictionary;
        /// <summary>
        /// Maps each id to the names of every Mapping that shares that id.
        /// </summary>
        private Dictionary<string, List<string>> _idToMappingsDictionary;

        public MappingsRepository(string uri, string defaultMappingsFile, string lastMappingsFile)
        {
            _uri = uri;
            _defaultMappingsFile = defaultMappingsFile;
            _lastMappingsFile = lastMappingsFile;
        }

        /// <summary>
        /// Starts from fresh dictionaries. When loading returns false or throws, both are set back
        /// to null, so lookups treat the repository as not loaded and retry on their next call.
        /// Exceptions from reading or saving files still reach the caller.
        /// </summary>
        private bool InitMappings()
        {
            _mappingToIdDictionary = new Dictionary<string, string>();
            _idToMappingsDictionary = new Dictionary<string, List<string>>();
            try
            {
                if (InitMappingsHelper())
                    return true;
                _mappingToIdDictionary = null;
                _idToMappingsDictionary = null;
                return false;
            }
            catch (Exception)
            {
                _mappingToIdDictionary = null;
                _idToMappingsDictionary = null;
                throw;
            }
        }

        private bool InitMappingsHelper()
        {
            Mappings mappings;

            // Source order: the URI comes first. If there is no URI or it fails, the default file
            // wins only when both files exist and the cache is older than the default. Otherwise
            // the cache is tried, then the default file.
            if (_uri == null || !TryLoadMappingsFromUri(out mappings))
                if (_lastMappingsFile != null && _defaultMappingsFile != null && File.Exists(_lastMappingsFile) && File.Exists(_defaultMappingsFile) && File.GetLastWriteTime(_lastMappingsFile) < File.GetLastWriteTime(_defaultMappingsFile))
                {
                    if (!TryLoadMappingsFromFile(_defaultMappingsFile, out mappings))
                        return false;
                }
                else if (_lastMappingsFile == null || !TryLoadMappingsFromFile(_lastMappingsFile, out mappings))
                    if (_defaultMappingsFile == null || !TryLoadMappingsFromFile(_defaultMappingsFile, out mappings))
                        return false;

            // A null or empty list counts as failure, even when it was read from a file.
            if (mappings == null || mappings.MappingList?.Any() != true)
                return false;

            UpdateMappingsDictionaries(mappings);
            // The cache is written only after the dictionaries are filled, and its folder is
            // created if it is missing.
            if (_lastMappingsFile != null)
            {
                string folder = Path.GetDirectoryName(_lastMappingsFile);
                if (!Directory.Exists(folder))
                    Directory.CreateDirectory(folder);
                PersistableObject.SaveToFile<Mappings>(_lastMappingsFile, mappings);
            }

            return true;
        }

        /// <summary>
        /// Returns false only when the file is missing. A file that cannot be deserialized throws
        /// from LoadFromFile instead.
        /// </summary>
        private bool TryLoadMappingsFromFile(string fileName, out Mappings mappings)
        {
            mappings = null;
            if (!File.Exists(fileName))
                return false;

            mappings = PersistableObject.LoadFromFile<Mappings>(fileName);
            return true;
        }

        /// <summary>
        /// A failed ping, a download error, unparsable XML or an empty list all yield false, so the
        /// caller falls back to the files.
        /// </summary>
        private bool TryLoadMappingsFromUri(out Mappings mappings)
        {
            mappings = null;
            if (!UriAvalable(_uri))
                return false;

            string content;
            try
            {
                content = LoadXmlFileFromUriAsString(_uri);
            }
            catch (MappingException)
            {
                return false;
            }

            try
            {
                mappings = PersistableObject.LoadFromString<Mappings>(content);
            }
            catch (Exception)
            {
                return false;
            }

            return mappings?.MappingList?.Any() == true;
        }

        /// <summary>
        /// Pings the host of the URI with a 120 ms timeout. Any exception, such as one from a
        /// malformed URI, counts as unavailable.
        /// </summary>
        public bool UriAvalable(string uri)
        {
            using (Ping ping = new Ping())
                try
                {
                    byte[] buffer = System.Text.Encoding.ASCII.GetBytes("aaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaa");
                    PingReply reply = ping.Send(new Uri(uri).Host, 120, buffer);
                    if (reply == default)
                        return false;
                    return reply.Status == IPStatus.Success;
                }
                catch (Exception)
                {
                    return false;
                }
        }

        private void UpdateMappingsDictionaries(Mappings mappings)
        {
            _mappingToIdDictionary.Clear();
            foreach (Mapping m in mappings.MappingList)
                foreach (string s in m.Mappings ?? Enumerable.Empty<string>())
                {
                    string l = s.ToLower();
                    // The first occurrence wins: a name listed under several ids keeps the id of
                    // the earliest Mapping, compared after ToLower.
                    if (!_mappingToIdDictionary.ContainsKey(l))
                        _mappingToIdDictionary.Add(l, m.Id);
                }
            // Mappings with equal ids are merged in list order, keeping duplicates. For example,
            // 'A' with [x] and 'A' with [y, x] give 'A' -> [x, y, x].
            _idToMappingsDictionary = mappings.MappingList.GroupBy(m => m.Id).ToDictionary(g => g.Key, g => g.Where(m => m.Mappings != null).SelectMany(m => m.Mappings).ToList());
        }

        /// <summary>
        /// A WebException is turned into a MappingException so that TryLoadMappingsFromUri can
        /// catch it; other exceptions are not converted.
        /// </summary>
        private string LoadXmlFileFromUriAsString(string uri)
        {
            string text;
            try
            {
                using (WebClient client = new WebClient())
                {
                    client.Encoding = System.Text.Encoding.UTF8;
                    text = client.DownloadString(uri);
                }
            }
            catch (WebException we)
            {
                throw new MappingException(we.Message);
            }

            return text;
        }

        /// <summary>
        /// Ermittelt die Kennung eines Herstellernamens.
        /// </summary>
        /// <param name="mapping">Herstellername</param>
        /// <param name="id">Kennung des Herstellernamen oder <c>null</c></param>
        /// <returns><c>true</c> wenn ein Eintrag für den Herstellername vorhanden ist; sonst <c>false</c></returns>
        public bool TryGetIdOfMapping(string mapping, out string id)
        {
            id = null;
            if (mapping == null)
                return false;

            // The first lookup triggers loading. If loading fails, false is returned now and the
            // next call tries again.
            if (_mappingToIdDictionary == null && !InitMappings())
                return false;

            // The keys were lower-cased the same way, so the match ignores case under the current
            // culture.
            string lowSearchFor = mapping.ToLower();
            return _mappingToIdDictionary.TryGetValue(lowSearchFor, out id);
        }

        /// <summary>
        /// Ermittelt alle Namen, die den selben Bezeichner haben.
        /// </summary>
        /// <param name="id">der gesuchte Bezeichner</param>
        /// <returns>alle Namen, die den selben Bezeichner haben oder <c>null</c></returns>
        public IEnumerable<string> TryGetMappingsOfId(string id)
        {
            if (id == null)
                return null;

            if (_idToMappingsDictionary == null && !InitMappings())
                return null;

            // Ids are matched case-sensitively, unlike names.
            if (_idToMappingsDictionary.TryGetValue(id, out var mappings))
                return mappings;
            return null;
        }
    }
}
