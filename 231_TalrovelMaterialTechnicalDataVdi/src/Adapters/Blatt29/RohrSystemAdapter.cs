using Talrovel.Common.Domaintypes;
using Talrovel.Material.TechnicalData.ProductCategories;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.VDI3805.Blatt01;
using Talrovel.VDI3805.Blatt29.Records;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Material.TechnicalData.Vdi3805Provider.Adapters.Blatt29
{
    /// <summary>
    /// Der Rohr-System-Adapter kapselt alle Eigenschaften einer Datensatzart S5.
    /// </summary>
    /// <remarks>
    /// Ein Rohr-System ist die kleinste Einheit, welche ein Anwender direkt benötigt und kaufen kann, z.B. ein Rundbogen-Stück.
    /// Ein Rohr-System erfordert ID und Produktbezeichnung. Unter einer Produktbezeichnung können verschiedene Rohr-Systeme
    /// bezogen werden.
    /// </remarks>
    public abstract class RohrSystemAdapter : ProduktAdapter<Produktelemetdaten>
    {
        /// <summary>
        /// Filled on first access by EinsatzBereiche and reused afterwards; the lazy fill has no
        /// locking.
        /// </summary>
        private EinsatzBereich29[] _einsatzBereiche;

        /// <summary>
        /// Gibt die Bezeichnung des Formteils in der zum Adapter zugehörigen Satzart zurück.
        /// </summary>
        /// <returns>Einen Text.</returns>
        /// <remarks>Siehe IVDI 3805 Blatt 29 Tabelle 5.</remarks>
        protected abstract string GetFormteilBezeichnung();

        /// <summary>
        /// Gibt die VDI 3805 Blatt 29 konforme Darstellung des Einzelwiderstands-Kurzzeichens als Text zur Verfügung.
        /// </summary>
        /// <remarks>
        /// Siehe IVDI 3805 Blatt 29 Tabelle 7.
        /// </remarks>
        public abstract string EinzelwiderstandsKurzzeichenAsString { get; }

        /// <summary>Erstellt eine neue Instanz der <see cref="RohrSystemAdapter" />-Klasse.</summary>
        /// <param name="datanormLink">Die gemäß GAEB DA XML definierte Artikelnummer des Produkts.</param>
        /// <param name="bauteildaten">Die bereits geladenen Stammdaten der VDI 3805 Satzart.</param>
        protected RohrSystemAdapter(DatanormLink datanormLink, Produktelemetdaten bauteildaten)
            : base(datanormLink, bauteildaten)
        {
            // The grandparent record's index becomes the enum value only if that number is defined
            // in AnwendungsBereich; any other index yields null instead of an undefined enum
            // value, so consumers must handle a missing application area.
            AnwendungsBereich = !AllowedAnwendungsBereichIndizes.Contains(Bauteildaten.ParentRecord.ParentRecord.Index.Value)
                                    ? (AnwendungsBereich?)null
                                    : (AnwendungsBereich)Bauteildaten.ParentRecord.ParentRecord.Index.Value;
        }

        /// <summary>
        /// Built once per type from the defined enum members, so adding a member to
        /// AnwendungsBereich widens the accepted indices without touching the constructor.
        /// </summary>
        private static readonly List<int> AllowedAnwendungsBereichIndizes = Enum.GetValues(typeof(AnwendungsBereich)).OfType<AnwendungsBereich>().Select(v => (int)v).ToList();

        /// <summary>
        /// Gibt den Einsatzbereich zurück.
        /// </summary>
        /// <remarks>Der Wert der Eigenschaft kann null sein.</remarks>
        public AnwendungsBereich? AnwendungsBereich { get; }

        /// <summary>
        /// Gibt alle Einsatzbereiche (VDI 3805 Blatt 29 Tabelle 6) eines Produkts der VDI 3805 Satzart zurück.
        /// </summary>
        /// <remarks>Siehe Tabelle VDI 3805 Blatt 29 Tabelle 6.</remarks>
        public EinsatzBereich29[] EinsatzBereiche => _einsatzBereiche ?? (_einsatzBereiche = CreateEinsatzBereiche());

        /// <summary>
        /// Same rule as for the application area: only indices that name a defined EinsatzBereich29
        /// member survive the filter below.
        /// </summary>
        private static readonly List<int> AllowedEinsatzBereichIndizes = Enum.GetValues(typeof(EinsatzBereich29)).OfType<EinsatzBereich29>().Select(v => (int)v).ToList();

        /// <summary>
        /// Entries without an index or with an undefined index are dropped silently, so the result
        /// can be empty but never holds an undefined enum value.
        /// </summary>
        private EinsatzBereich29[] CreateEinsatzBereiche()
        {
            // Only sub-records of type Einsatzbereiche count; their order and any duplicates are
            // kept as they appear in the data.
            return Bauteildaten.SubRecords.OfType<Einsatzbereiche>()
                .Where(e => e.IndexEinsatzbereich.HasValue && AllowedEinsatzBereichIndizes.Contains(e.IndexEinsatzbereich.Value))
                .Select(e => (EinsatzBereich29)e.IndexEinsatzbereich.Value)
                .ToArray();
        }

        /// <summary>
        /// Gibt alle Einsatzbereiche, die vom Produkt unterstützt werden, als Text zurück.
        /// </summary>
        /// <returns>Alle Einsatzbereiche.</returns>
        /// <remarks>Siehe Tabelle VDI 3805 Blatt 29 Tabelle 6.</remarks>
        public string EinsatzBereicheAsString => string.Join(", ", EinsatzBereiche.Select(e => e.ToString()));

        /// <summary>
        /// Gib den kompletten Produktnamen, bestehend aus Produktname und Rohrsystem zurück.
        /// </summary>
        /// <remarks>Siehe IVDI 3805 Blatt 29 Abschnitt 2.1</remarks>
        public override string Produktname => Bauteildaten.Produktname;

        /// <summary>
        /// Gibt die Bezeichnung der Rohr-System entsprechend IVDI 3805 Blatt 45 Tabelle 6 Zeile 17 zurück
        /// </summary>
        public string Rohrsystem => ((ProduktHauptgruppeI)Bauteildaten.ParentRecord).Produktbezeichnung;

        /// <summary>
        /// Gibt die Bezeichnung des Formteils entsprechend IVDI 3805 Blatt 29 Abschnitt 2.1 zurück
        /// </summary>
        public string Formteil => GetFormteilBezeichnung();

        /// <summary>
        /// Gibt die Produktkategorie des Produktadapters zurück.
        /// </summary>
        /// <remarks>
        /// Siehe IVDI 3805 Blatt 29.
        /// </remarks>
        public override ProductCategory ProductCategory => ProductCategory.PipesDuctsAndFittings;
    }
}
