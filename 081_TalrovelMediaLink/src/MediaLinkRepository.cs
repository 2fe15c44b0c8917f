/*
 * Loads an XML list of media identifiers over HTTP and answers lookups of media links by
 * identifier. TryLoadMediaLinksFromUri first probes the address through a cache shared across
 * instances. It then downloads the text, deserializes it through PersistableObject and builds a
 * fresh lookup table. The new table replaces the old one only once it is complete. Load failures
 * mostly become a false result, and lookups made before a successful load return nothing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using Talrovel.MediaLink.Exceptions;

namespace Talrovel.MediaLink
{
    public class MediaLinkRepository
    {
        /// <summary>
        /// Null until a load succeeds, then replaced whole by each successful build.
        /// </summary>
        private Dictionary<string, List<MediaLink>> _mediaIdDictionary;

        /// <summary>
        /// Probe results keyed by the full URI string, shared by all instances for the process
        /// lifetime, so a cached failure is returned without probing again.
        /// </summary>
        private static readonly Dictionary<string, bool> Hosts = new Dictionary<string, bool>();

        public IEnumerable<MediaLink> GetMediaLinksFromId(string id)
        {
            if (_mediaIdDictionary == null)
                return Enumerable.Empty<MediaLink>();
            // Returns the stored list itself rather than a copy; a null id throws from
            // TryGetValue.
            return _mediaIdDictionary.TryGetValue(id, out var list) ? list : Enumerable.Empty<MediaLink>();
        }

        public bool TryLoadMediaLinksFromUri(string uri)
        {
            // The probe sends its own GET, so the first load of an address fetches it twice.
            if (!UriAvalable(uri))
                return false;
            string xml;
            try
            {
                xml = LoadXmlFileFromUriAsString(uri);
            }
            catch (MediaLinkException)
            {
                return false;
            }

            MediaIds mediaIds;
            try
            {
                mediaIds = PersistableObject.LoadFromString<MediaIds>(xml);
                BuildMediaIdDictionary(mediaIds);
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        private bool UriAvalable(string uriString)
        {
            // A malformed string throws here, outside any try, and reaches the caller of
            // TryLoadMediaLinksFromUri.
            var uri = new Uri(uriString);
            lock (Hosts)
                if (Hosts.ContainsKey(uriString))
                    return Hosts[uriString];
            var available = false;
            using (var client = new HttpClient())
            {
                // Two-second limit; a timeout, like any other failure below, leaves available
                // false.
                client.Timeout = new TimeSpan(0, 0, 2);
                try
                {
                    var response = client.GetAsync(uri).Result;
                    response.EnsureSuccessStatusCode();
                    available = true;
                }
                catch (Exception)
                {
                }
            }

            lock (Hosts)
                Hosts[uriString] = available;
            return available;
        }

        private void BuildMediaIdDictionary(MediaIds mediaIds)
        {
            var dictionary = new Dictionary<string, List<MediaLink>>();
            foreach (var mediaId in mediaIds.MediaIdList)
            {
                // Repeated ids merge in document order: two A entries with 2 and 3 links give one
                // A list of 5.
                if (dictionary.TryGetValue(mediaId.Id, out var list))
                    list.AddRange(mediaId.MediaLinks);
                else
                {
                    var newList = new List<MediaLink>();
                    newList.AddRange(mediaId.MediaLinks);
                    dictionary.Add(mediaId.Id, newList);
                }
            }

            // Assigned only after the loop finishes, so a null list or id that throws above leaves
            // the previous table in place.
            _mediaIdDictionary = dictionary;
        }

        private string LoadXmlFileFromUriAsString(string uri)
        {
            string xml;
            try
            {
                using (var client = new HttpClient())
                {
                    var response = client.GetAsync(uri).Result; // Blocking call!
                    response.EnsureSuccessStatusCode();

                    using (var stream = response.Content.ReadAsStreamAsync().Result)
                    {
                        // Reads as UTF-8 unless a byte order mark names another encoding.
                        using (var reader = new StreamReader(stream, Encoding.UTF8, true))
                        {
                            xml = reader.ReadToEnd();
                        }
                    }
                }
            }
            catch (HttpRequestException e)
            {
                // HTTP request failures, also when wrapped by a blocking wait, become
                // MediaLinkException, and other exceptions pass to the caller.
                throw new MediaLinkException(e.Message);
            }
            catch (AggregateException e) when (e.InnerException is HttpRequestException)
            {
                throw new MediaLinkException(e.InnerException.Message);
            }

            return xml;
        }
    }
}
