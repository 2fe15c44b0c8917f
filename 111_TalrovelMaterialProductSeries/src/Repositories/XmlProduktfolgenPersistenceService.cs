/*
 * Loads every .productseries file below a folder, builds one repository per group from them and
 * writes edited groups back to those files. Load fills two static fields, the folder and a map
 * from group id plus Produktfolge id to source file. AddNewProduktfolge and SaveProduktfolgenGuppe
 * both read that map, so Load must run first, and each new Load replaces it. A file can list
 * several groups, and its Produktfolge then appears in each of them. Groups are sorted by the
 * order from the info repository, and Produktfolgen within a group by the order stored in their
 * files.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using Talrovel.Material.ProductSeries.Contracts;
using Talrovel.Material.ProductSeries.Model.Produktfolgen;
using Talrovel.Material.ProductSeries.Model.Produktfolgen.Persistence;
using Talrovel.Translation.Generic;

namespace Talrovel.Material.ProductSeries.Repositories
{
    public static class XmlProduktfolgenPersistenceService
    {
        /// <summary>
        /// The key is the group id, a hyphen and the Produktfolge id: group G1 and Produktfolge P7
        /// give G1-P7. The value is the path of the file that holds the Produktfolge.
        /// </summary>
        static Dictionary<string, string> _produktFolgeToFileNameMapping;
        static string _produktfolgenVerzeichnis;
        static TaggedTextTranslator _taggedTextTranslator;
        const string Extension = "*.productseries";

        public const string TranslationFileBaseName = "translations";


        public static IEnumerable<XmlProduktfolgenGruppenRepository> Load(string produktfolgenVerzeichnis, IProduktfolgenGruppenInfoRepository produktfolgenGruppenInfoRepository, CultureInfo cultureInfo=null)
        {
            if (cultureInfo == null)
            {
                cultureInfo = CultureInfo.CurrentUICulture;
            }
            // This is set before the existence check, so a failed call still replaces the stored
            // folder.
            _produktfolgenVerzeichnis = produktfolgenVerzeichnis;
            if (!Directory.Exists(_produktfolgenVerzeichnis))
            {
                throw new ArgumentException("Das angegebene Produktfolgenverzeichnis '" + _produktfolgenVerzeichnis +
                                            "' existiert nicht.");
            }

            Dictionary<string, List<ProduktfolgeMitOrder>> dictionary = new Dictionary<string, List<ProduktfolgeMitOrder>>();

            // A fresh map per call; mappings from an earlier Load are dropped.
            _produktFolgeToFileNameMapping= new Dictionary<string, string>();

            string[] filenames = Directory.GetFiles(_produktfolgenVerzeichnis, Extension, SearchOption.AllDirectories).ToArray();

            SortedSet<XmlProduktfolgenGruppenRepositoryMitOrder> result = new SortedSet<XmlProduktfolgenGruppenRepositoryMitOrder>(new XmlProduktfolgenGruppenRepositoryMitOrderComparer());

            string translationPath = Path.Combine(_produktfolgenVerzeichnis, TranslationFileBaseName);
            // One translator serves all files, with its texts taken from the translations
            // subfolder of the same folder.
            TaggedTextTranslator taggedTextTranslator = new TaggedTextTranslator(translationPath, false, cultureInfo, null);
            _taggedTextTranslator = taggedTextTranslator;

            //Die Produktfolgen werden geladen,
            // die Riskinen erzeugt
            // in der translation die Gruppenbezeichnungen gesucht
            // die Produktfolgen mit der GruppenOrder in Dictionary pro Gruppe aufgenommmen
            foreach(string filename in filenames)
            {
                Model.Produktfolgen.Persistence.Produktfolge produktfolge = LoadProduktfolge(filename, taggedTextTranslator);
               
                // One model object per file, shared by every group the file lists, so an edit made
                // through one group shows in the others.
                Model.Produktfolgen.Produktfolge newRiskProdukfolge = new Model.Produktfolgen.Produktfolge
                {
                Id = produktfolge.Id,
                Name = produktfolge.Name,
                Derivate = produktfolge.Derivate,
                Produkte = produktfolge.Produkte
                };
                // A file without ProduktfolgenInfos is still read, but it joins no group and gets
                // no map entry.
                foreach (var info in produktfolge.ProduktfolgenInfos)
                {
                    if (!dictionary.Keys.Contains(info.ProduktfolgenGruppenId))
                    {
                        dictionary.Add(info.ProduktfolgenGruppenId, new List<ProduktfolgeMitOrder>()
                        {
                            new ProduktfolgeMitOrder()
                            {
                                Produktfolge = newRiskProdukfolge,
                                Order = info.Order
                            }
                        });
                    }
                    else
                    {
                        dictionary[info.ProduktfolgenGruppenId]
                            .Add(new ProduktfolgeMitOrder()
                                {
                                    Produktfolge = newRiskProdukfolge,
                                    Order = info.Order
                                });
                    }
                    string produktfolgeSchluessel = info.ProduktfolgenGruppenId + "-" + newRiskProdukfolge.Id;
                    // The same group and Produktfolge id in two files is rejected with both file
                    // names. The entry was already appended to the group list above, but the
                    // exception ends the whole Load.
                    if (_produktFolgeToFileNameMapping.TryGetValue(produktfolgeSchluessel,
                        out string existingFilename))
                    {
                        throw new ArgumentException(
                            "Interner Fehler: doppelt vergebene Produktfolgen-ID: die ID '" + produktfolgeSchluessel + "' wird sowohl in Datei '" + existingFilename +
                            "' als auch in Datei '" + filename + "'verwandt.");
                    }

                    _produktFolgeToFileNameMapping.Add(produktfolgeSchluessel, filename);


                }
            }

            //Die Produktfolgen der jeweiligen Produktfolgengruppen werden aus der GruppenOrder sortiert und aufgefüllt
            foreach (var key in dictionary.Keys)
            {
                // Groups without an info entry get int.MaxValue and so sort after all listed
                // groups; for example, a group with order 2 comes before one with no entry.
                int order = produktfolgenGruppenInfoRepository.TryGetOrder(key) ?? int.MaxValue;
                // Sorts by the Order read from each file, so orders 5, 1 and 3 give 1, 3, 5; the
                // comparer's tie rule keeps equal orders instead of dropping them.
                SortedSet<ProduktfolgeMitOrder> sortedSet = new SortedSet<ProduktfolgeMitOrder>(dictionary[key], new ProduktfolgeMitOrderComparer());
                // Every repository gets SaveProduktfolgenGuppe as its save callback, so saving a
                // group writes back into the source files.
                XmlProduktfolgenGruppenRepositoryMitOrder xmlProduktfolgenGruppenRepository = new XmlProduktfolgenGruppenRepositoryMitOrder(key, sortedSet.Select(p => p.Produktfolge).ToList(), SaveProduktfolgenGuppe, order);
                result.Add(xmlProduktfolgenGruppenRepository);
            }

            return result;
        }

        static Model.Produktfolgen.Persistence.Produktfolge LoadProduktfolge(string filename, TaggedTextTranslator translator)
        {
            try
            {
                Model.Produktfolgen.Persistence.Produktfolge persistableProduktfolge;
                XmlSerializer xmlSerializer;
                // With a translator, the file is translated and read as UTF-16 (Encoding.Unicode).
                // Without one, the raw file text is deserialized, which is how saving rereads
                // files.
                if (translator != null)
                {
                    using (Stream inStream = translator.LoadAndTranslate(filename, Encoding.Unicode))
                    {
                        xmlSerializer = new XmlSerializer(typeof(Model.Produktfolgen.Persistence.Produktfolge));
                        persistableProduktfolge =
                            (Model.Produktfolgen.Persistence.Produktfolge) xmlSerializer.Deserialize(inStream);
                    }
                }
                else
                {
                    string fileContent = File.ReadAllText(filename);
                    using (StringReader stringReader = new StringReader(fileContent))
                    {
                        XmlSerializer serializer = new XmlSerializer(typeof(Model.Produktfolgen.Persistence.Produktfolge));
                        persistableProduktfolge =
                            (Model.Produktfolgen.Persistence.Produktfolge) serializer.Deserialize(stringReader);
                    }
                }
                return persistableProduktfolge;
            }
            catch (Exception ex)
            {
                // Any failure in reading, translating or deserializing becomes a plain Exception
                // whose message carries the file name and the original message.
                throw new Exception("Fehler beim Lesen der Datei '" + filename + "': " + ex.Message);
            }
        }

        public static void AddNewProduktfolge(ProduktfolgenGruppe produktfolgenGruppe,  Model.Produktfolgen.Produktfolge produktfolge, string filename)
        {
            // Registers the new file under the same key scheme as Load; Dictionary.Add throws if
            // the group already has a Produktfolge with that id.
            string produktfolgeSchluessel = produktfolgenGruppe.Id + "-" + produktfolge.Id;
            _produktFolgeToFileNameMapping.Add(produktfolgeSchluessel, filename);
            var persistableProduktfole = new Model.Produktfolgen.Persistence.Produktfolge
            {
                Id = produktfolge.Id,
                Name = produktfolge.Name,
                Derivate = produktfolge.Derivate,
                Produkte = produktfolge.Produkte
            };
            // int.MaxValue places the new Produktfolge after all others of its group the next time
            // the folder is loaded.
            Model.Produktfolgen.Persistence.ProdukfolgenInfo persistableProduktfolgenInfo=  new Model.Produktfolgen.Persistence.ProdukfolgenInfo()
            {
                Order = int.MaxValue,
                ProduktfolgenGruppenId = produktfolgenGruppe.Id
            };
            persistableProduktfole.ProduktfolgenInfos.Add(persistableProduktfolgenInfo);
            SavePersistableProduktfolge(persistableProduktfole, filename);
        }
        

        // Sichern, indem das Dictionary ausgelesen wird die Datei geladen, die Produktfolge getauscht  und wieder gesichert wird.
        // Wenn in einer Gruppe eine Produktfolge rausgenommen wird, bleiben in der Datei die ProduktfolgenInfos erhalten 
        // __und müssen auch so bleiben damit die anderen Gruppen funktionieren__ aber die nicht mehr verwendete info wird nicht in die PersistableProduktfolge geschrieben
        public static void SaveProduktfolgenGuppe(ProduktfolgenGruppe produktfolgenGruppe)
        {
            // Orders are rewritten as list positions starting at 0, so a group of three
            // Produktfolgen stores 0, 1 and 2 in their files.
            int order = 0;
            foreach (Model.Produktfolgen.Produktfolge produktfolge in produktfolgenGruppe.Produktfolgen)
            {
                string key = produktfolgenGruppe.Id + "-" + produktfolge.Id;
                // Every Produktfolge must have been registered by Load or AddNewProduktfolge; an
                // unknown key throws KeyNotFoundException, and by then the earlier Produktfolgen
                // of the loop are already written.
                string filename = _produktFolgeToFileNameMapping[key];
                // The file is reread untranslated, so the infos of other groups and every field
                // not set below are written back as they are.
                Model.Produktfolgen.Persistence.Produktfolge persistableProduktfole = LoadProduktfolge(filename, null);
                persistableProduktfole.Id = produktfolge.Id;
                // The stored name is kept while the name still equals its translation from Load.
                // Otherwise the name is wrapped as Translate$(...) unless it already starts that way; for
                // example, Rohr becomes Translate$(Rohr).
                if (produktfolge.Name != LoadProduktfolge(filename, _taggedTextTranslator).Name)
                {
                    persistableProduktfole.Name = produktfolge.Name.StartsWith("Translate$(") ? produktfolge.Name : "Translate$(" + produktfolge.Name + ")";
                }
                persistableProduktfole.Derivate = produktfolge.Derivate;
                persistableProduktfole.Produkte = produktfolge.Produkte;
                // Single requires exactly one info for this group in the file; none or several
                // throw.
                var persistableProduktfolgenInfo = persistableProduktfole.ProduktfolgenInfos.Single(pfi=>pfi.ProduktfolgenGruppenId == produktfolgenGruppe.Id);
                persistableProduktfolgenInfo.Order = order;
                // Each file is written at once, so a failure partway leaves the earlier files
                // updated.
                SavePersistableProduktfolge(persistableProduktfole, filename);
                order++;
            }
        }

        static void SavePersistableProduktfolge(Model.Produktfolgen.Persistence.Produktfolge persistableProduktfolge, string filename)
        {
            using (StringWriter outStringWriter = new StringWriter())
            {
                // The XML is built in memory first and then replaces the whole file content.
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(Model.Produktfolgen.Persistence.Produktfolge));
                xmlSerializer.Serialize(outStringWriter, persistableProduktfolge);
                File.WriteAllText(filename, outStringWriter.ToString());
            }
            
        }
        

        /// <summary>
        /// Pairs a Produktfolge with the Order from one of its infos while Load collects the
        /// groups.
        /// </summary>
        internal class ProduktfolgeMitOrder
    {
        public Model.Produktfolgen.Produktfolge Produktfolge { get; set; }
        public int Order { get; set; }
    }

    internal class ProduktfolgeMitOrderComparer : IComparer<ProduktfolgeMitOrder>
    {
        public int Compare(ProduktfolgeMitOrder x, ProduktfolgeMitOrder y)
        {
            // Sorts by ascending order. Equal orders give 1 instead of 0, so the SortedSet never
            // sees a duplicate and keeps every entry with the same order.
            var result = x.Order.CompareTo(y.Order);
            if (result == 0)
            {
                 result = 1;
            }
            return result;
        }
    }

    /// <summary>
    /// A group repository that carries the group's Order, which Load uses to sort the repositories
    /// it returns.
    /// </summary>
    public class XmlProduktfolgenGruppenRepositoryMitOrder : XmlProduktfolgenGruppenRepository
    {
        public XmlProduktfolgenGruppenRepositoryMitOrder(string produktfolgenGruppenId, List<Model.Produktfolgen.Produktfolge> produktfolgen, Action<ProduktfolgenGruppe> save, int order) : base(produktfolgenGruppenId, produktfolgen, save)
        {
            Order = order;
        }

        public int Order { get; set; }
    }

    internal class XmlProduktfolgenGruppenRepositoryMitOrderComparer : IComparer<XmlProduktfolgenGruppenRepositoryMitOrder>
    {
        public int Compare(XmlProduktfolgenGruppenRepositoryMitOrder x, XmlProduktfolgenGruppenRepositoryMitOrder y)
        {
            // Same tie rule as ProduktfolgeMitOrderComparer: groups with equal order are both
            // kept.
            var result = x.Order.CompareTo(y.Order);
            if (result == 0)
            {
                result = 1;
            }
            return result;
        }
    }
}
}
