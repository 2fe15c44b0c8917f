/*
 * Models one parts-list item: an article link, a quantity with its unit, price, mounting time, CAD
 * handles and a set of string-keyed dynamic properties. The factory methods create pipe items
 * counted in metres and component items counted in pieces. Both store the section id under "TS.Id"
 * and the medium as dynamic properties. ErzeugeKumuliertesBauteilStück merges several items into
 * one, joining their differing trade, building-section and property values. Property lookups
 * answer the article-number, manufacturer and CAD-handle keys from DatanormLink and CadHandles
 * instead of the dictionary.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Talrovel.Common.Domaintypes;

namespace Talrovel.Common.Partslist.Model
{
    public class Stück
    {
        /// <summary>
        /// PartsExportFilter.KonvertiereMengenEinheit turns the metre unit into
        /// MengenEinheitMeterAlt and the piece unit into "Stk" on export.
        /// </summary>
        public const string MengenEinheitStück = "Stück";
        public const string MengenEinheitStückAlt = "ST";

        public const string MengenEinheitMeter = "Meter";
        public const string MengenEinheitMeterAlt = "M";

        /// <summary>
        /// KumuliereStrings joins merged values with this separator, for example "a;b".
        /// </summary>
        public const string Separator = ";";

        /// <summary>
        /// Only the medium key is stored in the dictionary. The datanorm and manufacturer keys are
        /// answered from DatanormLink, and cadHandle from CadHandles.
        /// </summary>
        private const string MediumKey = "medium";
        private const string ArtikelNummerKey = "datanorm";
        private const string HerstellerKey = "manufacturer";
        private const string CadHandleKey = "cadHandle";

        /// <summary>
        /// Holds every stored property. PropertiesToSave exposes exactly its keys.
        /// </summary>
        private readonly Dictionary<string, string> _dynamicProperties = new();

        /// <summary>
        /// Each new item gets a fresh GUID as its Id, an empty link and an empty handle list. The
        /// strings start out null and the quantity zero.
        /// </summary>
        public Stück()
        {
            Id = Guid.NewGuid().ToString();
            DatanormLink = DatanormLink.Empty;
            CadHandles = new List<string>();
        }

        /// <summary>
        /// The copy keeps the source's Id but gets its own dictionary, handle list and link
        /// instance, so changes to these do not reach the source. Reassigning Medium adds a
        /// "medium" entry with a null value when the source had none.
        /// </summary>
        public Stück(Stück source)
        {
            foreach (var pair in source.DynamicProperties)
            {
                _dynamicProperties[pair.Key] = pair.Value;
            }

            Id = source.Id;
            ArtikelBezeichnung = source.ArtikelBezeichnung;
            BauabschnittId = source.BauabschnittId;
            CadHandles = source.CadHandles.ToList();
            DatanormLink = new DatanormLink(source.DatanormLink.HerstellerId, source.DatanormLink.ArtikelId);
            DocumentDisplayName = source.DocumentDisplayName;
            DocumentName = source.DocumentName;
            Einzelpreis = source.Einzelpreis;
            Gewerk = source.Gewerk;
            IstZubehör = source.IstZubehör;
            Medium = source.Medium;
            Menge = source.Menge;
            MengenEinheit = source.MengenEinheit;
            MontageZeit = source.MontageZeit;
            Zuschlag = source.Zuschlag;
        }

        public string Id { get; private set; }
        public string DocumentName { get; set; }
        public string DocumentDisplayName { get; set; }
        public string Gewerk { get; set; }
        public string BauabschnittId { get; set; }
        public DatanormLink DatanormLink { get; set; }
        public string ArtikelBezeichnung { get; set; }
        public decimal Einzelpreis { get; set; }

        public decimal GesamtPreis
        {
            // Menge is cast to decimal before multiplying, for example 2.5 m at 4.00 gives 10.00.
            // A NaN, infinite or out-of-range quantity makes this cast throw.
            get { return (decimal)Menge * Einzelpreis; }
        }

        public TimeSpan MontageZeit { get; set; }
        public List<string> CadHandles { get; set; }
        public double Menge { get; set; }
        public Verhältnis? Zuschlag { get; set; }
        public string MengenEinheit { get; set; }

        /// <summary>
        /// Das Medium-Property ist __trotzdem__ DynamicProperty, um das Speichern und Laden zu rationalisieren.
        /// Das Property <c>Medium</c> ist lediglich ein <i>strongly-typed</i> Zugriff auf
        /// das <c>Medium</c> des Stücks.
        /// </summary>
        public string Medium
        {
            // Returns null when no medium has been stored.
            get { return TryGetProperty(MediumKey); }
            set { SetProperty(MediumKey, value); }
        }

        /// <summary>
        /// Gibt an ob das Stück ein Zubehör ist.
        /// </summary>
        public bool IstZubehör { get; set; }

        /// <inheritdoc />
        public override string ToString()
        {
            return ArtikelBezeichnung;
        }

        /// <summary>
        /// Gibt einen <i>DatanormLink</i> zurück, der die <c>ArtikelBezeichnung</c> des <i>Stücks</i> beinhaltet. Das bewirkt, dass sich die <i>Stücke</i> bei der Optimierung nicht verschmelzen lassen.
        /// </summary>
        public DatanormLink EindeutigenDatanormLink
        {
            // A new instance is built on every read. Manufacturer "H", article "123" and
            // description "Bogen" give the article id "123-Bogen-".
            get { return new DatanormLink(DatanormLink.HerstellerId, DatanormLink.ArtikelId + "-" + ArtikelBezeichnung + "-"); }
        }

        /// <summary>
        /// Erstellt ein <i>Rohr</i>-<c>Stück</c>.
        /// </summary>
        /// <returns>
        /// Neue Stück Instanz
        /// </returns>
        public static Stück CreateRohrStück(
            DatanormLink datanormLink,
            string artikelBezeichnung,
            double menge,
            string documentDisplayName,
            IEnumerable<string> cadHandles,
            string medium,
            string teilstreckenId,
            string gewerkId,
            string bauabschnittId,
            Dictionary<string, string> dynamicProperties)
        {
            // A null link falls back to DatanormLink.Empty. The handles are copied into a new
            // list, and ToList throws when cadHandles is null.
            var stück = new Stück
            {
                DatanormLink = datanormLink ?? DatanormLink.Empty,
                ArtikelBezeichnung = artikelBezeichnung,
                Menge = menge,
                MengenEinheit = MengenEinheitMeter,
                CadHandles = cadHandles.ToList(),
                Gewerk = gewerkId,
                BauabschnittId = bauabschnittId,
                DocumentDisplayName = documentDisplayName
            };

            // The caller's properties are applied first. "TS.Id" and the medium are set
            // afterwards, so they overwrite entries of the same name.
            SetDynamicProperties(dynamicProperties, stück);

            stück.SetProperty("TS.Id", teilstreckenId);

            stück.Medium = medium;

            return stück;
        }

        /// <summary>
        /// Every pair is added or overwritten through SetProperty. A null dictionary throws.
        /// </summary>
        private static void SetDynamicProperties(Dictionary<string, string> dynamicProperties, Stück stück)
        {
            foreach (KeyValuePair<string, string> dynamicProperty in dynamicProperties)
            {
                stück.SetProperty(dynamicProperty.Key, dynamicProperty.Value);
            }
        }

        /// <summary>
        /// Erstellt ein <i>Bauteil</i>-<c>Stück</c>.
        /// </summary>
        /// <returns>
        /// Neue Stück Instanz
        /// </returns>
        public static Stück CreateBauteilStück(
            DatanormLink datanormLink,
            string artikelBezeichnung,
            double menge,
            string documentDisplayName,
            IEnumerable<string> cadHandles,
            string medium,
            string teilstreckenId,
            string gewerk,
            string bauabschnittId,
            Dictionary<string, string> dynamicProperties)
        {
            // Same steps as CreateRohrStück; only the unit differs, which is pieces here.
            var stück = new Stück
            {
                DatanormLink = datanormLink ?? DatanormLink.Empty,
                ArtikelBezeichnung = artikelBezeichnung,
                Menge = menge,
                MengenEinheit = MengenEinheitStück,
                CadHandles = cadHandles.ToList(),
                Gewerk = gewerk,
                BauabschnittId = bauabschnittId,
                DocumentDisplayName = documentDisplayName
            };

            SetDynamicProperties(dynamicProperties, stück);

            stück.SetProperty("TS.Id", teilstreckenId);

            stück.Medium = medium;

            return stück;
        }

        /// <summary>
        /// Erzeugt ein kumuliertes Bauteil <see cref="Stück"/>.
        /// Die Namen der beteiligten Gewerke werden zu einem String "gewerk1;gewerk2;..." kumuliert.
        /// </summary>
        public static Stück ErzeugeKumuliertesBauteilStück(IEnumerable<Stück> stücke)
        {
            // Sorting by trade makes the joined strings follow trade order. First throws on an
            // empty input.
            var sortierteStücke = stücke.OrderBy(s => s.Gewerk).ToArray();
            var ersteStück = sortierteStücke.First();
            if (sortierteStücke.Length == 1)
            {
                // A single item is returned as it is, not as a copy.
                return ersteStück;
            }

            // Quantity, handles, link and description come from the first item only. Quantities
            // are not summed. Passing null for medium and section id clears the values taken over
            // from the first item's properties. KumuliereProperties then refills them from all
            // items.
            var neuesStück = CreateBauteilStück(
                ersteStück.DatanormLink,
                ersteStück.ArtikelBezeichnung,
                ersteStück.Menge,
                ersteStück.DocumentDisplayName,
                ersteStück.CadHandles,
                null,
                null,
                bauabschnittId: KumuliereStrings(sortierteStücke.Select(s => s.BauabschnittId)),
                gewerk: KumuliereStrings(sortierteStücke.Select(s => s.Gewerk)),
                dynamicProperties: ersteStück._dynamicProperties);

            neuesStück.DocumentName = ersteStück.DocumentName;
            neuesStück.Einzelpreis = ersteStück.Einzelpreis;
            neuesStück.MontageZeit = ersteStück.MontageZeit;
            neuesStück.IstZubehör = ersteStück.IstZubehör;
            neuesStück.Zuschlag = ersteStück.Zuschlag;

            // Runs last, so each merged property overwrites the value copied from the first item.
            KumuliereProperties(sortierteStücke, neuesStück);
            return neuesStück;
        }

        private static string KumuliereStrings(IEnumerable<string> strings)
        {
            // Drops null and empty values, then removes duplicates while keeping their first
            // order. For example, "A", "", "B", "A" becomes "A;B". If every value is empty, the
            // result is the empty string.
            var filteredStrings = strings
                .Where(s => !string.IsNullOrEmpty(s))
                .Distinct()
                .ToArray();

            if (!filteredStrings.Any())
            {
                return string.Empty;
            }

            return string.Join(Separator, filteredStrings);
        }

        private static void KumuliereProperties(Stück[] sortierteStücke, Stück neuesStück)
        {
            foreach (string? key in sortierteStücke.SelectMany(s => s.PropertyKeys).Distinct())
            {
                // PropertyKeys also yields the datanorm and manufacturer keys. An item only
                // contributes a value for a key it holds in its own dictionary. Those two keys are
                // therefore stored in the merged item, often as the empty string, and
                // PropertiesToSave then lists them.
                neuesStück.SetProperty(
                    key,
                    KumuliereStrings(
                        sortierteStücke.Select(s => s.DynamicProperties.ContainsKey(key) ? s.GetProperty(key) : string.Empty)));
            }
        }

        public IReadOnlyDictionary<string, string> DynamicProperties
        {
            get { return _dynamicProperties; }
        }

        /// <summary>
        /// Adds the key or overwrites its value. Null values are accepted, but a null key throws.
        /// </summary>
        public void SetProperty(string key, string value)
        {
            if (DynamicProperties.ContainsKey(key))
            {
                _dynamicProperties[key] = value;
                return;
            }

            _dynamicProperties.Add(key, value);
        }

        public IEnumerable<string> PropertyKeys
        {
            // Always appends the datanorm and manufacturer keys, even though neither is stored.
            // The cadHandle key is not included.
            get { return _dynamicProperties.Keys.Concat(new[] { ArtikelNummerKey, HerstellerKey }); }
        }

        public IEnumerable<string> PropertiesToSave
        {
            get { return _dynamicProperties.Keys; }
        }

        /// <summary>
        /// Throws KeyNotFoundException for an ordinary key that is not stored. The CAD-handle key
        /// yields the first handle, or null when there are none.
        /// </summary>
        public string GetProperty(string key)
        {
            return key == ArtikelNummerKey ? DatanormLink.ArtikelId :
                key == HerstellerKey ? DatanormLink.HerstellerId :
                key == CadHandleKey ? CadHandles.FirstOrDefault() :
                DynamicProperties[key];
        }

        /// <summary>
        /// Same lookup as GetProperty, except that a missing ordinary key yields null instead of
        /// throwing.
        /// </summary>
        public string? TryGetProperty(string key)
        {
            return key == ArtikelNummerKey ? DatanormLink.ArtikelId :
                key == HerstellerKey ? DatanormLink.HerstellerId :
                key == CadHandleKey ? CadHandles.FirstOrDefault() :
                DynamicProperties.ContainsKey(key) ? DynamicProperties[key] : null;
        }
    }
}
