/*
 * Extends the TGA-number record with one optional linked element, found through an index read from
 * the record. That element and its flattened sub-records are appended to the technical data list
 * the base produces.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Talrovel.VDI3805.Blatt01;
using Talrovel.VDI3805.Records;
using Talrovel.VDI3805.Records.RecordLinks;

namespace Talrovel.VDI3805.Blatt21.Records
{
    public class Blatt21TgaNummer : TgaNummer
    {
        public Blatt21TgaNummer(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation)
            : base(vdi3805Library, originalData, recordInformation)
        {
        }

        [Browsable(false)]
        public int? WasserbevorratungGeruchsabsaugungsanschlussWcElement_Index
        {
            get {
                // The base helper is called with the fixed arguments 53 and 5, and its int? result
                // is handed unchanged to the lookup below.
                return base.GetRecordIndex(53, 5);
            }
        }

        [Browsable(false)]
        public Records.WasserbevorratungGeruchsabsaugungsanschluss WasserbevorratungGeruchsabsaugungsanschlussWcElement
        {
            get {
                // Resolves that index against Produktelementdaten for records of type 710.01,
                // typed as this sheet's record class; each read of the property runs the lookup
                // again.
                return base.GetIndexedRecord<Records.WasserbevorratungGeruchsabsaugungsanschluss>(
                            base.Produktelementdaten,
                            WasserbevorratungGeruchsabsaugungsanschlussWcElement_Index,
                            "710.01");
            }
        }

        public override IEnumerable<Vdi3805Record> GetTechnicalDataRecords()
        {
            // ToList copies the base sequence so items can be appended; when the element is null,
            // the base records come back unchanged and in order.
            var records = base.GetTechnicalDataRecords().ToList();

            if (WasserbevorratungGeruchsabsaugungsanschlussWcElement != null)
            {
                records.Add(WasserbevorratungGeruchsabsaugungsanschlussWcElement);
                records.AddRange(WasserbevorratungGeruchsabsaugungsanschlussWcElement.GetFlattenSubRecords());
            }

            return records;
        }
    }
}
