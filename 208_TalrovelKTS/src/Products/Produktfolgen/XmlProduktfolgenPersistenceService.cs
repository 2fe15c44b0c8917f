/*
 * Reads every *.productseries file in a folder and its subfolders, deserializes each into a
 * Produktfolge and buckets them by ProduktfolgenGruppenId. Each bucket is a SortedSet ordered by
 * Order through ProduktfolgeComparer, so each group comes out already sorted. One file that fails
 * to parse stops the whole load.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Talrovel.KTS.Products.Produktfolgen.Model;

namespace Talrovel.KTS.Products.Produktfolgen
{
    public static class XmlProduktfolgenPersistenceService
    {
        private const string Extension = "*.productseries";
        private static string _dataPath;

        public static IDictionary<string, SortedSet<Produktfolge>> Load(string produktfolgenVerzeichnis)
        {
            _dataPath = produktfolgenVerzeichnis;
            // A missing folder throws ArgumentException before any file is read, while an existing
            // but empty folder returns an empty dictionary.
            if (!Directory.Exists(_dataPath))
            {
                throw new ArgumentException("Das angegebene Verzeichnis '" + _dataPath + "' existiert nicht.");
            }

            var dict = new Dictionary<string, SortedSet<Produktfolge>>();
            var dataFilenames = Directory.GetFiles(_dataPath, Extension, SearchOption.AllDirectories).ToArray();
            foreach (var filename in dataFilenames)
            {
                var produktfolge = LoadProduktfolge(filename);
                // The first file of a group creates its set and later files join it. For example,
                // orders 2 then 1 in group A end up as 1, 2.
                if (!dict.Keys.Contains(produktfolge.ProduktfolgenGruppenId))
                {
                    dict.Add(produktfolge.ProduktfolgenGruppenId, new SortedSet<Produktfolge>(new
                        ProduktfolgeComparer()) { produktfolge });
                }
                else
                {
                    dict[produktfolge.ProduktfolgenGruppenId].Add(produktfolge);
                }
            }

            return dict;
        }

        private static Produktfolge LoadProduktfolge(string filename)
        {
            try
            {
                Produktfolge produktfolge;
                using (var sr = new StringReader(File.ReadAllText(filename)))
                {
                    var serializer = new XmlSerializer(typeof(Produktfolge));
                    produktfolge = (Produktfolge)serializer.Deserialize(sr);
                }

                return produktfolge;
            }
            catch (Exception ex)
            {
                // Any read or parse failure is rethrown with the file name placed before the
                // original message.
                throw new Exception("Fehler beim Lesen der Datei '" + filename + "': " + ex.Message);
            }
        }

        internal class ProduktfolgeComparer : IComparer<Produktfolge>
        {
            public int Compare(Produktfolge x, Produktfolge y)
            {
                var compared = x.Order.CompareTo(y.Order);
                // Equal Order values never give 0, so series that share an Order are all kept
                // instead of being dropped as set duplicates.
                if (compared == 0)
                {
                    compared = 1;
                }

                return compared;
            }
        }
    }
}
