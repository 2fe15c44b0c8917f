/*
 * Extends the common TGA number record (800) for this part. It pulls three record indices from its
 * own data and uses them to find the cross-section pipe record and the fitting record among the
 * product element data, plus the length record beneath the cross-section record.
 * GetTechnicalDataRecords then appends these, with their flattened sub-records, to the base list,
 * so all technical data of a TGA number comes back together.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Blatt01;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt29.Records
{
    [VdiRecord(29, "800", "TGA-Nummer (800)", "110")]
    public class Blatt29TgaNummer : TgaNummer
    {
        public Blatt29TgaNummer(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation)
        {
        }

        /// <summary>
        /// The three indices come from GetRecordIndex calls whose first argument steps by 5 (53,
        /// 58, 63) while the second stays 5.
        /// </summary>
        [Browsable(false)]
        public int? QuerschnittsbezogeneRohrdaten_Index => GetRecordIndex(53, 5);

        [Browsable(false)]
        public int? LängenbezogeneRohrdaten_Index => GetRecordIndex(58, 5);

        [Browsable(false)]
        public int? AbmessungsbezogeneFormstückdaten_Index => GetRecordIndex(63, 5);

        [Browsable(false)]
        public QuerschnittsbezogeneRohrdaten QuerschnittsbezogeneRohrdaten => GetIndexedRecord<QuerschnittsbezogeneRohrdaten>(this.Produktelementdaten, QuerschnittsbezogeneRohrdaten_Index, "710.01");
        /// <summary>
        /// Looked up under the cross-section record rather than the product element data, so it is
        /// null whenever that record is missing.
        /// </summary>
        [Browsable(false)]
        public LängenbezogeneRohrdaten LängenbezogeneRohrdaten => QuerschnittsbezogeneRohrdaten == null ? null : GetIndexedRecord<LängenbezogeneRohrdaten>(this.QuerschnittsbezogeneRohrdaten, LängenbezogeneRohrdaten_Index, "710.11");

        [Browsable(false)]
        public AbmessungsbezogeneFormstückdaten AbmessungsbezogeneFormstückdaten => GetIndexedRecord<AbmessungsbezogeneFormstückdaten>(this.Produktelementdaten, AbmessungsbezogeneFormstückdaten_Index, "710.02");

        public override IEnumerable<Vdi3805Record> GetTechnicalDataRecords()
        {
            // Copies the base records into a list so the records of part 29 can be appended after
            // them.
            var records = base.GetTechnicalDataRecords().ToList();
            if (QuerschnittsbezogeneRohrdaten != null)
            {
                records.Add(this.QuerschnittsbezogeneRohrdaten);
                records.AddRange(QuerschnittsbezogeneRohrdaten.GetFlattenSubRecords());

                if (this.LängenbezogeneRohrdaten != null)
                    records.Add(this.LängenbezogeneRohrdaten);
            }

            if (this.AbmessungsbezogeneFormstückdaten != null)
            {
                records.Add(this.AbmessungsbezogeneFormstückdaten);
                records.AddRange(AbmessungsbezogeneFormstückdaten.GetFlattenSubRecords());
            }

            return records;
        }
    }
}
