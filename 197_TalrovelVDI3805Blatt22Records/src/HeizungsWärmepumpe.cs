/*
 * Holds the heating heat pump record: two correction factors per VDI 4650 and the condenser
 * temperature difference from test-bench measurement, all nullable and shown under Satzdaten.
 */
using Talrovel.VDI3805.Blatt01;
using Talrovel.VDI3805.Records;
using System.Collections.Concurrent;
using System.ComponentModel;

namespace Talrovel.VDI3805.Blatt22.Records
{
    public class HeizungsWärmepumpe : Vdi3805RecordIndexed
    {
        /// <summary>
        /// Forwards its arguments to Vdi3805RecordIndexed unchanged, so all three values stay null
        /// until assigned.
        /// </summary>
        public HeizungsWärmepumpe(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation)
            : base(vdi3805Library, originalData, recordInformation)
        { }

        [Category("Satzdaten")]
        [Description("gemäß VDI 4650")]
        public double? Korrekturfaktor7K { get; set; }

        [Category("Satzdaten")]
        [Description("gemäß VDI 4650")]
        public double? Korrekturfaktor10K { get; set; }

        [Category("Satzdaten")]
        public double? TemperaturdifferenzAmVerflüssigerBeiPrüfstandmessung { get; set; }
    }
}
