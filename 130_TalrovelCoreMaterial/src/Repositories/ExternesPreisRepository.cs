/*
 * Keeps prices per manufacturer and article pair in memory and writes them as an XML array under a
 * Projektpreise root. Load replaces the current contents and Save writes all entries. In between,
 * TryGetArtikelPreis and SetArtikelPreis read and change the dictionary.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Talrovel.Common.Domaintypes;
using Talrovel.Core.Material.Contracts;

namespace Talrovel.Core.Material.Repositories
{
    /// <summary>
    /// Project prices per Datanorm article, kept outside the catalogue (Projektpreise.prdb in the
    /// project folder). Loading a file that does not exist leaves no prices.
    /// </summary>
    public class ExternesPreisRepository : IExternesPreisRepository
    {
        private readonly Dictionary<DatanormLink, decimal> _preise = new Dictionary<DatanormLink, decimal>();

        public void Load(string filename)
        {
            // Cleared before the existence check, so loading a missing file also discards earlier
            // prices.
            _preise.Clear();
            if (!File.Exists(filename))
                return;
            using (var stream = File.OpenRead(filename))
            {
                // A later entry with the same manufacturer and article overwrites an earlier one
                // instead of throwing.
                foreach (var eintrag in (ArtikelPreis[])Serializer.Deserialize(stream))
                    _preise[new DatanormLink(eintrag.HerstellerId, eintrag.ArtikelId)] = eintrag.Preis;
            }
        }

        public void Save(string filename)
        {
            var einträge = _preise.Select(p => new ArtikelPreis { HerstellerId = p.Key.HerstellerId, ArtikelId = p.Key.ArtikelId, Preis = p.Value }).ToArray();
            // File.Create overwrites an existing file.
            using (var stream = File.Create(filename))
                Serializer.Serialize(stream, einträge);
        }

        public decimal? TryGetArtikelPreis(DatanormLink datanormLink)
            => _preise.TryGetValue(datanormLink, out var preis) ? preis : (decimal?)null;

        public void SetArtikelPreis(DatanormLink datanormLink, decimal preis)
            => _preise[datanormLink] = preis;

        /// <summary>
        /// An XmlSerializer built with an XmlRootAttribute is not cached by the framework, so it is
        /// created only once here and shared.
        /// </summary>
        private static readonly XmlSerializer Serializer = new XmlSerializer(typeof(ArtikelPreis[]), new XmlRootAttribute("Projektpreise"));

        /// <summary>One stored price.</summary>
        public class ArtikelPreis
        {
            [XmlAttribute] public string HerstellerId { get; set; }
            [XmlAttribute] public string ArtikelId { get; set; }
            [XmlAttribute] public decimal Preis { get; set; }
        }
    }
}
