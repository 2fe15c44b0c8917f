/*
 * Adds material, connection method, spacing and meter sizes as a second record chained under the
 * first connection-unit record rather than under Grunddaten. Walking from this record to
 * Grunddaten therefore takes two ParentRecord steps.
 */
using System.ComponentModel;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt21.Records
{
    public class AnschlusseinheitFürAbsperrMessUndZähleinrichtungII : Vdi3805RecordIndexed
    {
        public AnschlusseinheitFürAbsperrMessUndZähleinrichtungII(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation)
            : base(vdi3805Library, originalData, recordInformation)
        {
        }

        [Browsable(false)]
        public AnschlusseinheitFürAbsperrMessUndZähleinrichtungI ParentRecord
        {
            // A parent of any other type, including Grunddaten itself, makes this null.
            get { return base.ParentRecord as AnschlusseinheitFürAbsperrMessUndZähleinrichtungI; }
        }

        [Category("Satzdaten")]
        [Description("z. B. Messing, Rotguss")]
        public string WerkstoffDerAbsperr { get; set; }

        [Category("Satzdaten")]
        [Description("z. B. Pressen, Schrauben")]
        public string AnschlussartDerAbsperr { get; set; }

        /// <summary>
        /// This and the two size fields below carry no Description, so a property grid shows no
        /// hint text for them.
        /// </summary>
        [Category("Satzdaten")]
        public double? AbstandAbsperr { get; set; }

        [Category("Satzdaten")]
        public double? NenngrößeMengenzählerQp { get; set; }

        [Category("Satzdaten")]
        public double? NenngrößeNenndurchflussQn { get; set; }
    }
}
