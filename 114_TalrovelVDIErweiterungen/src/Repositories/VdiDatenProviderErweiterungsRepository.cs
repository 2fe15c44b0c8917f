/*
 * Loads every extension file at construction and then serves merged results by manufacturer and
 * sheet number. The constructor deserializes each XML file into the sheet class its root element
 * names and pairs it with its parsed revision date. It then groups the files by manufacturer and
 * sheet and lets Merge combine each group through the sheet's MergeService. Later lookups are
 * plain dictionary reads. An unreadable, unknown or badly dated file aborts construction with the
 * exception it raised.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using Talrovel.VDIErweiterungen.Model;
using Talrovel.VDIErweiterungen.Model.Blatt17;
using Talrovel.VDIErweiterungen.Model.Blatt20;
using Talrovel.VDIErweiterungen.Model.Blatt29;
using Talrovel.VDIErweiterungen.Model.Blatt35;
using Talrovel.VDIErweiterungen.Model.Blatt40;
using Talrovel.VDIErweiterungen.Model.Blatt44;
using Talrovel.VDIErweiterungen.Model.Blatt45;
using Talrovel.VDIErweiterungen.Services;

namespace Talrovel.VDIErweiterungen.Repositories
{
    /// <summary>
    /// Liest die Erweiterungsdateien (XML, je Datei die Erweiterungsdaten eines Blattes eines
    /// Herstellers) unterhalb eines Ordners und führt die Dateien je Hersteller und Blatt zusammen.
    /// </summary>
    public class VdiDatenProviderErweiterungsRepository : IVdiDatenProviderErweiterungsRepository
    {
        /// <summary>
        /// Carries a file's data together with its revision date parsed to DateTime, the value
        /// MergeService orders by.
        /// </summary>
        public class BlattErweiterungsDatenMitRevisionsDatum
        {
            public BlattErweiterungsDatenMitRevisionsDatum(BlattErweiterungsDaten blattErweiterungsDaten, DateTime revisionsDatum)
            {
                BlattErweiterungsDaten = blattErweiterungsDaten;
                RevisionsDatum = revisionsDatum;
            }

            public BlattErweiterungsDaten BlattErweiterungsDaten { get; }

            public DateTime RevisionsDatum { get; }
        }

        /// <summary>
        /// The single registry of known sheets: the type selects both the sheet number used as the
        /// grouping key and the merge service. A sheet without an entry here has its files rejected
        /// as unknown.
        /// </summary>
        private static readonly Dictionary<Type, (int Blatt, MergeService MergeService)> Blätter = new Dictionary<Type, (int, MergeService)>
        {
            { typeof(Blatt17ErweiterungsDaten), (17, new Blatt17MergeService()) },
            { typeof(Blatt20ErweiterungsDaten), (20, new Blatt20MergeService()) },
            { typeof(Blatt29ErweiterungsDaten), (29, new Blatt29MergeService()) },
            { typeof(Blatt35ErweiterungsDaten), (35, new Blatt35MergeService()) },
            { typeof(Blatt40ErweiterungsDaten), (40, new Blatt40MergeService()) },
            { typeof(Blatt44ErweiterungsDaten), (44, new Blatt44MergeService()) },
            { typeof(Blatt45ErweiterungsDaten), (45, new Blatt45MergeService()) },
        };

        /// <summary>
        /// Filled once in the constructor and only read afterwards.
        /// </summary>
        private readonly Dictionary<(string HerstellerId, int Blatt), BlattErweiterungsDaten> _erweiterungsDaten;

        public VdiDatenProviderErweiterungsRepository(string path, bool crypted)
        {
            var gelesen = new List<BlattErweiterungsDatenMitRevisionsDatum>();
            // Subfolders are searched too; a missing folder makes Directory.GetFiles throw.
            foreach (var file in Directory.GetFiles(path, "*.xml", SearchOption.AllDirectories))
            {
                // The encrypted form of the extension files needs a key that is not part of this code:
                // a manufacturer without extension files loads, one with encrypted files does not.
                if (crypted)
                    throw new NotSupportedException("Verschlüsselte Erweiterungsdateien können nicht gelesen werden.");

                var document = new XmlDocument();
                document.Load(file);

                // The root element names the sheet's type, as XmlSerializer writes it.
                var type = Blätter.Keys.SingleOrDefault(t => t.Name == document.DocumentElement.Name)
                           ?? throw new InvalidDataException($"Die Datei '{file}' enthält keine Erweiterungsdaten eines bekannten Blattes.");
                // The root element is matched by simple class name, which is unique among the
                // registered types, so the serializer is built for exactly one sheet class.
                var daten = (BlattErweiterungsDaten)new XmlSerializer(type).Deserialize(new XmlNodeReader(document));

                // Revisionsdatum must be exactly eight characters in yyyyMMdd form; otherwise
                // ParseExact throws and the whole load fails.
                gelesen.Add(new BlattErweiterungsDatenMitRevisionsDatum(daten, DateTime.ParseExact(daten.Revisionsdatum, "yyyyMMdd", CultureInfo.InvariantCulture)));
            }

            // The sheet number comes from the registry, so each group holds the files of one
            // manufacturer and one sheet class.
            _erweiterungsDaten = gelesen
                .GroupBy(d => (d.BlattErweiterungsDaten.HerstellerId, Blätter[d.BlattErweiterungsDaten.GetType()].Blatt))
                .ToDictionary(g => g.Key, g => Merge(g.Key.HerstellerId, g.ToArray()));
        }

        private static BlattErweiterungsDaten Merge(string herstellerId, BlattErweiterungsDatenMitRevisionsDatum[] daten)
        {
            // All files in a group share one type, so the first file's type picks the merge
            // service for all of them.
            var merged = Blätter[daten[0].BlattErweiterungsDaten.GetType()].MergeService.Merge(daten);
            merged.HerstellerId = herstellerId;
            // This is a Max over strings: because every value passed the yyyyMMdd parse, the
            // largest string is also the latest date.
            merged.Revisionsdatum = daten.Max(d => d.BlattErweiterungsDaten.Revisionsdatum);
            return merged;
        }

        public BlattErweiterungsDaten GetBlattErweiterungsDaten(string herstellerId, int blattNummer)
        {
            // A manufacturer and sheet without any file give null, not an empty object.
            return _erweiterungsDaten.TryGetValue((herstellerId, blattNummer), out var daten) ? daten : null;
        }
    }
}
