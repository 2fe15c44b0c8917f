/*
 * Holds the roof surfaces in memory and loads and saves them as XML through one shared serializer
 * for List<Dachfläche>. Load replaces the whole list and then raises Loaded, with the repository
 * as both sender and argument. The writable interface and the read-only interface both expose the
 * same internal list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

using Talrovel.Core.Hydraulic.Abwasser.Model;

namespace Talrovel.Core.Hydraulic.Abwasser.Persistence
{
    public class DachflächenRepository : IReadableDachflächenRepository, IWriteableDachflächenRepository
    {
        public event EventHandler<DachflächenRepository> Loaded;

        private List<Dachfläche> _dachflächen = new List<Dachfläche>();

        /// <summary>
        /// Created once per type and shared by Load and Save, so the file's root must be a
        /// serialized List&lt;Dachfläche&gt;.
        /// </summary>
        static readonly XmlSerializer Serializer = new XmlSerializer(typeof(List<Dachfläche>));

        public static string DefaultFileName = "AbwasserDachflaechen.xml";

        public IEnumerable<Dachfläche> Dachflächen
        {
            get 
            { 
                return _dachflächen; 
            }
            set
            { 
                // ToList copies the sequence into a new list, so later changes to the source do
                // not reach the repository; a null value throws.
                _dachflächen = value.ToList(); 
            }
        }

        public void Load(string filename)
        {
            using (var textReader = new StreamReader(filename))
            using (var xmlReader = XmlReader.Create(textReader, new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null }))
            {
                _dachflächen = (List<Dachfläche>)Serializer.Deserialize(xmlReader);
            }

            // Raised only after deserialization succeeds; if it throws, the previous list stays
            // and no event fires.
            Loaded?.Invoke(this, this);
        }

        public void Save(string filename)
        {
            using (var writer = new XmlTextWriter(filename, Encoding.UTF8))
            {
                // With Formatting.Indented, each nesting level is indented by five characters.
                writer.Indentation = 5;
                writer.Formatting = Formatting.Indented;
                Serializer.Serialize(writer, Dachflächen);
            }
        }

        IReadOnlyCollection<Dachfläche> IReadableDachflächenRepository.Dachflächen => _dachflächen;
    }
}
