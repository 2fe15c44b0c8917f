/*
 * Splits the TGA number string into fixed-width index fields and uses them to walk the record tree
 * from the main product group down through variants, variant types and element data. Each lookup
 * takes the record found one level above as its parent, and a field made entirely of '?' counts as
 * unset. A geometry cross-reference is then chosen among the element data's sub-records: those
 * whose set pointers all equal this number's fields qualify, and a sort on which pointers are set
 * picks one. Every resolved property recomputes its whole chain on each read, since nothing is
 * cached.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Talrovel.VDI3805.Blatt01
{
    [VdiRecord(1, "800", "TGA-Nummer (800)", "110", true, false)]
    public class TgaNummer : Vdi3805RecordIndexed, IProduct
    {
        public TgaNummer(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation)
            : base(vdi3805Library, originalData, recordInformation)
        {
        }

        [Browsable(false)]
        public new ProduktHauptgruppeII ParentRecord
        {
            // The "as" cast gives null for a parent of any other type; ProduktHauptgruppeI
            // dereferences this result and so depends on it being present.
            get { return base.ParentRecord as ProduktHauptgruppeII; }
        }

        [Category("Satzdaten")]
        [VdiDisplayName(3, "TGA-Nummer")]
        [Description("eventuell produktgruppenspezifische Erweiterung")]
        public string Nummer { get; set; }
        [Category("Satzdaten")]
        [VdiDisplayName(4, "Kommentarfeld", true)]
        public string Kommentar { get; set; }

        /// <summary>
        /// Single-parent overload that returns the first match, or null when nothing matches or the
        /// index is zero. A null parent is wrapped as it stands and is skipped by the SelectMany
        /// below.
        /// </summary>
        protected T GetIndexedRecord<T>(Vdi3805Record parent, int? index, string satzArt = null) where T : Vdi3805RecordIndexed
        {
            return GetIndexedRecord<T>(new Vdi3805Record[] { parent }, index, satzArt).FirstOrDefault();
        }

        protected int? GetRecordIndex(int startIndex, int count)
        {
            // Nummer must hold at least startIndex + count characters, or Substring throws
            // ArgumentOutOfRangeException; the last field read, at 50 with length 3, needs 53
            // characters. A null Nummer throws NullReferenceException.
            string part = Nummer.Substring(startIndex, count);
            // Ordinal comparison against a run of '?' of the same length, e.g. "???" for count 3,
            // marks the field as unset. Any other non-numeric text, such as "1?3", reaches
            // int.Parse and throws FormatException; "012" parses to 12.
            if (string.CompareOrdinal(part, new string('?', count)) == 0)
                return null;
            return int.Parse(part);
        }

        private T[] GetIndexedRecord<T>(IEnumerable<Vdi3805Record> parent, int? index, string satzArt = null) where T : Vdi3805RecordIndexed
        {
            IEnumerable<T> records = parent.Where(p => p != null).SelectMany(p => p.SubRecords).OfType<T>();

            // With no index, every record of type T is returned, optionally narrowed by satzArt.
            // Through the single-parent overload this means an unset field resolves to the first
            // such sub-record, not to null.
            if (!index.HasValue)
            {
                if (string.IsNullOrEmpty(satzArt))
                    return records.ToArray();
                return records.Where(r => r.Satzart == satzArt).ToArray();
            }

            // Index 0 is treated as an explicit "no record" and yields an empty array without
            // searching.
            if (index == 0)
                return new T[0];

            if (string.IsNullOrEmpty(satzArt))
                return records.Where(r => r.Index == index).ToArray();
            return records.Where(r => r.Index == index && r.Satzart == satzArt).ToArray();
        }

        /// <summary>
        /// Field layout of Nummer: fifteen three-character fields at offsets 0, 3, …, 42, then the
        /// element-data field with five characters at 45 to 49, then a three-character field at 50.
        /// For example, a number beginning "001002???" gives 1 for ProduktHauptgruppeI_Index, 2 for
        /// ProduktHauptgruppeII_Index and null for ZubehörHauptgruppeII_Index.
        /// </summary>
        [Browsable(false)]
        public int? ProduktHauptgruppeI_Index
        {
            get { return GetRecordIndex(0, 3); }
        }
        [Browsable(false)]
        public int? ProduktHauptgruppeII_Index
        {
            get { return GetRecordIndex(3, 3); }
        }
        [Browsable(false)]
        public int? ZubehörHauptgruppeII_Index
        {
            get { return GetRecordIndex(6, 3); }
        }
        [Browsable(false)]
        public int? ProduktVarianteA_Index
        {
            get { return GetRecordIndex(9, 3); }
        }
        [Browsable(false)]
        public int? VariantenArtA1_Index
        {
            get { return GetRecordIndex(12, 3); }
        }
        [Browsable(false)]
        public int? VariantenArtA2_Index
        {
            get { return GetRecordIndex(15, 3); }
        }
        [Browsable(false)]
        public int? ProduktVarianteB_Index
        {
            get { return GetRecordIndex(18, 3); }
        }
        [Browsable(false)]
        public int? VariantenArtB1_Index
        {
            get { return GetRecordIndex(21, 3); }
        }
        [Browsable(false)]
        public int? VariantenArtB2_Index
        {
            get { return GetRecordIndex(24, 3); }
        }
        [Browsable(false)]
        public int? ProduktVarianteC_Index
        {
            get { return GetRecordIndex(27, 3); }
        }
        [Browsable(false)]
        public int? VariantenArtC1_Index
        {
            get { return GetRecordIndex(30, 3); }
        }
        [Browsable(false)]
        public int? VariantenArtC2_Index
        {
            get { return GetRecordIndex(33, 3); }
        }
        [Browsable(false)]
        public int? ProduktVarianteD_Index
        {
            get { return GetRecordIndex(36, 3); }
        }
        [Browsable(false)]
        public int? VariantenArtD1_Index
        {
            get { return GetRecordIndex(39, 3); }
        }
        [Browsable(false)]
        public int? VariantenArtD2_Index
        {
            get { return GetRecordIndex(42, 3); }
        }
        [Browsable(false)]
        public int? Produktelementdaten_Index
        {
            get { return GetRecordIndex(45, 5); }
        }
        [Browsable(false)]
        public int? ZubehörProduktelement_Index
        {
            get { return GetRecordIndex(50, 3); }
        }

        [Browsable(false)]
        public ProduktHauptgruppeI ProduktHauptgruppeI
        {
            get
            {
                // Climbs three levels from this record. If ParentRecord or the level above it is
                // null, this throws NullReferenceException; only the third level may be null, in
                // which case it is skipped and the result is null. SingleOrDefault throws
                // InvalidOperationException when several records match, for example when the index
                // field is unset and more than one ProduktHauptgruppeI exists.
                return GetIndexedRecord<ProduktHauptgruppeI>(new Vdi3805Record[] { ParentRecord.ParentRecord.ParentRecord }, ProduktHauptgruppeI_Index).SingleOrDefault();
            }
        }
        [Browsable(false)]
        public ProduktHauptgruppeII ProduktHauptgruppeII
        {
            // Every lookup below starts from a record resolved above it. If an upstream record is
            // null, the array passed down holds null, which is skipped, so the lookup returns
            // null.
            get { return GetIndexedRecord<ProduktHauptgruppeII>(this.ProduktHauptgruppeI, ProduktHauptgruppeII_Index); }
        }
        [Browsable(false)]
        public Produktvariante ZubehörHauptgruppeII
        {
            // Accessory and variants A to D all use the Produktvariante type under the same parent
            // and are told apart only by the satzArt code passed here.
            get { return GetIndexedRecord<Produktvariante>(this.ProduktHauptgruppeII, ZubehörHauptgruppeII_Index, "160"); }
        }
        [Browsable(false)]
        public Produktvariante ProduktVarianteA
        {
            get { return GetIndexedRecord<Produktvariante>(this.ProduktHauptgruppeII, ProduktVarianteA_Index, "200"); }
        }
        [Browsable(false)]
        public Variantenart VariantenArtA1
        {
            // Variant types are looked up beneath the resolved variant, so if ProduktVarianteA is
            // null, this yields null as well.
            get { return GetIndexedRecord<Variantenart>(ProduktVarianteA, VariantenArtA1_Index, "250"); }
        }
        [Browsable(false)]
        public Variantenart VariantenArtA2
        {
            get { return GetIndexedRecord<Variantenart>(ProduktVarianteA, VariantenArtA2_Index, "260"); }
        }
        [Browsable(false)]
        public Produktvariante ProduktVarianteB
        {
            get { return GetIndexedRecord<Produktvariante>(this.ProduktHauptgruppeII, ProduktVarianteB_Index, "300"); }
        }
        [Browsable(false)]
        public Variantenart VariantenArtB1
        {
            get { return GetIndexedRecord<Variantenart>(ProduktVarianteB, VariantenArtB1_Index, "350"); }
        }
        [Browsable(false)]
        public Variantenart VariantenArtB2
        {
            get { return GetIndexedRecord<Variantenart>(ProduktVarianteB, VariantenArtB2_Index, "360"); }
        }
        [Browsable(false)]
        public Produktvariante ProduktVarianteC
        {
            get { return GetIndexedRecord<Produktvariante>(this.ProduktHauptgruppeII, ProduktVarianteC_Index, "400"); }
        }
        [Browsable(false)]
        public Variantenart VariantenArtC1
        {
            get { return GetIndexedRecord<Variantenart>(ProduktVarianteC, VariantenArtC1_Index, "450"); }
        }
        [Browsable(false)]
        public Variantenart VariantenArtC2
        {
            get { return GetIndexedRecord<Variantenart>(ProduktVarianteC, VariantenArtC2_Index, "460"); }
        }
        [Browsable(false)]
        public Produktvariante ProduktVarianteD
        {
            get { return GetIndexedRecord<Produktvariante>(this.ProduktHauptgruppeII, ProduktVarianteD_Index, "500"); }
        }
        [Browsable(false)]
        public Variantenart VariantenArtD1
        {
            get { return GetIndexedRecord<Variantenart>(ProduktVarianteD, VariantenArtD1_Index, "550"); }
        }
        [Browsable(false)]
        public Variantenart VariantenArtD2
        {
            get { return GetIndexedRecord<Variantenart>(ProduktVarianteD, VariantenArtD2_Index, "560"); }
        }
        [Browsable(false)]
        public Bauteildaten Produktelementdaten
        {
            get { return GetIndexedRecord<Bauteildaten>(this.ProduktHauptgruppeII, Produktelementdaten_Index, "700"); }
        }
        [Browsable(false)]
        public ZubehörProduktelement[] ZubehörProduktelement
        {
            // Returns an array rather than a single record. A null Produktelementdaten is wrapped
            // and skipped, giving an empty array, and an unset index returns every "760"
            // sub-record.
            get { return GetIndexedRecord<ZubehörProduktelement>(new Vdi3805Record[] { Produktelementdaten }, ZubehörProduktelement_Index, "760"); }
        }

        /// <summary>
        /// Both helpers return null when no element data is resolved, and that null is passed
        /// through. Otherwise the last entry of the sorted candidates is chosen, or null if none
        /// qualified.
        /// </summary>
        public QuerverweisGeometrie GetQuerverweisGeometrie()
        {
            IEnumerable<QuerverweisGeometrie> matching = GetMatchingQuerverweiseGeometrie();
            IOrderedEnumerable<QuerverweisGeometrie> sorted = GetSortedQuerverweiseGeometrie(matching);
            if (sorted == null)
                return null;
            return sorted.LastOrDefault();
        }

        protected virtual IOrderedEnumerable<QuerverweisGeometrie> GetSortedQuerverweiseGeometrie(IEnumerable<QuerverweisGeometrie> matchingQuerverweiseGeometrie)
        {
            if (matchingQuerverweiseGeometrie == null)
                return null;

            // Sorting on booleans puts false before true, comparing the pointers in the order 160,
            // 200, 250 … 560. An entry whose earliest set pointer comes soonest sorts last and
            // wins. For example, one entry with only 160 set beats another with both 200 and 250
            // set, because it is true at the first key. OrderBy is stable, so among full ties the
            // last entry in source order wins.
            return matchingQuerverweiseGeometrie
                .OrderBy(v => v.IndexzeigerAufSatzart160Zubehör.Index.HasValue)
                .ThenBy(v => v.IndexzeigerAufSatzart200ProduktVarianteA.Index.HasValue)
                .ThenBy(v => v.IndexzeigerAufSatzart250VariantenartA1.Index.HasValue)
                .ThenBy(v => v.IndexzeigerAufSatzart260VariantenartA2.Index.HasValue)
                .ThenBy(v => v.IndexzeigerAufSatzart300ProduktvarianteB.Index.HasValue)
                .ThenBy(v => v.IndexzeigerAufSatzart350VariantenartB1.Index.HasValue)
                .ThenBy(v => v.IndexzeigerAufSatzart360VariantenartB2.Index.HasValue)
                .ThenBy(v => v.IndexzeigerAufSatzart400ProduktvarianteC.Index.HasValue)
                .ThenBy(v => v.IndexzeigerAufSatzart450VariantenartC1.Index.HasValue)
                .ThenBy(v => v.IndexzeigerAufSatzart460VariantenartC2.Index.HasValue)
                .ThenBy(v => v.IndexzeigerAufSatzart500ProduktvarianteD.Index.HasValue)
                .ThenBy(v => v.IndexzeigerAufSatzart550VariantenartD1.Index.HasValue)
                .ThenBy(v => v.IndexzeigerAufSatzart560VariantenartD2.Index.HasValue);
        }

        protected virtual IEnumerable<QuerverweisGeometrie> GetMatchingQuerverweiseGeometrie()
        {
            Bauteildaten bauteildaten = Produktelementdaten;
            if (bauteildaten == null)
                return null;

            // An unset pointer acts as a wildcard. A set pointer must equal the matching field of
            // this number. If that field is "???", the comparison with null is false and the entry
            // is excluded; for example, pointer 200 = 4 passes only when ProduktVarianteA_Index is
            // 4.
            return bauteildaten.SubRecords.OfType<QuerverweisGeometrie>().Where(g =>
                (!g.IndexzeigerAufSatzart160Zubehör.Index.HasValue || g.IndexzeigerAufSatzart160Zubehör.Index == ZubehörHauptgruppeII_Index)
                && (!g.IndexzeigerAufSatzart200ProduktVarianteA.Index.HasValue || g.IndexzeigerAufSatzart200ProduktVarianteA.Index == ProduktVarianteA_Index)
                && (!g.IndexzeigerAufSatzart250VariantenartA1.Index.HasValue || g.IndexzeigerAufSatzart250VariantenartA1.Index == VariantenArtA1_Index)
                && (!g.IndexzeigerAufSatzart260VariantenartA2.Index.HasValue || g.IndexzeigerAufSatzart260VariantenartA2.Index == VariantenArtA2_Index)
                && (!g.IndexzeigerAufSatzart300ProduktvarianteB.Index.HasValue || g.IndexzeigerAufSatzart300ProduktvarianteB.Index == ProduktVarianteB_Index)
                && (!g.IndexzeigerAufSatzart350VariantenartB1.Index.HasValue || g.IndexzeigerAufSatzart350VariantenartB1.Index == VariantenArtB1_Index)
                && (!g.IndexzeigerAufSatzart360VariantenartB2.Index.HasValue || g.IndexzeigerAufSatzart360VariantenartB2.Index == VariantenArtB2_Index)
                && (!g.IndexzeigerAufSatzart400ProduktvarianteC.Index.HasValue || g.IndexzeigerAufSatzart400ProduktvarianteC.Index == ProduktVarianteC_Index)
                && (!g.IndexzeigerAufSatzart450VariantenartC1.Index.HasValue || g.IndexzeigerAufSatzart450VariantenartC1.Index == VariantenArtC1_Index)
                && (!g.IndexzeigerAufSatzart460VariantenartC2.Index.HasValue || g.IndexzeigerAufSatzart460VariantenartC2.Index == VariantenArtC2_Index)
                && (!g.IndexzeigerAufSatzart500ProduktvarianteD.Index.HasValue || g.IndexzeigerAufSatzart500ProduktvarianteD.Index == ProduktVarianteD_Index)
                && (!g.IndexzeigerAufSatzart550VariantenartD1.Index.HasValue || g.IndexzeigerAufSatzart550VariantenartD1.Index == VariantenArtD1_Index)
                && (!g.IndexzeigerAufSatzart560VariantenartD2.Index.HasValue || g.IndexzeigerAufSatzart560VariantenartD2.Index == VariantenArtD2_Index));
        }

        public override string ToString()
        {
            // Shows the comment when one is present; an empty or null comment falls back to the
            // base text.
            if (!string.IsNullOrEmpty(Kommentar))
                return Kommentar;
            return base.ToString();
        }

        public virtual IEnumerable<Vdi3805Record> GetTechnicalDataRecords()
        {
            // The list always has exactly one element, which is null when the element data cannot
            // be resolved; subclasses can override this to return other records.
            return new List<Vdi3805Record> { Produktelementdaten };
        }
    }
}
