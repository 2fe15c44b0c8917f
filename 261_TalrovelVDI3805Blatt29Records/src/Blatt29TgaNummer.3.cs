/*
 * Declares the sheet-29 record type "800" as a subclass of the sheet-01 TgaNummer. It adds three
 * typed accessors for related pipe and fitting records and overrides the technical-data query.
 * Every one of these members returns null.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Blatt01;
using Talrovel.VDI3805.Records;
using System.Collections.Generic;
using System.ComponentModel;

namespace Talrovel.VDI3805.Blatt29.Records
{
    /// <summary>
    /// Flagged as necessary and non-repeating within sheet 29.
    /// </summary>
    [VdiRecord(29, "800", "TGA-Nummer (800)", "110", necessary:true, repeating:false)]
    public class Blatt29TgaNummer : Talrovel.VDI3805.Blatt01.TgaNummer
    {
        [Browsable(false)]
        public QuerschnittsbezogeneRohrdaten QuerschnittsbezogeneRohrdaten
        {
            get
            {
                return null;
            }
        }

        [Browsable(false)]
        public LängenbezogeneRohrdaten LängenbezogeneRohrdaten
        {
            get
            {
                return null;
            }
        }

        [Browsable(false)]
        public AbmessungsbezogeneFormstückdaten AbmessungsbezogeneFormstückdaten
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Replaces the base query with a null result, so callers must check for null before
        /// enumerating.
        /// </summary>
        public override IEnumerable<Vdi3805Record> GetTechnicalDataRecords()
        {
            return null;
        }
    }
}
