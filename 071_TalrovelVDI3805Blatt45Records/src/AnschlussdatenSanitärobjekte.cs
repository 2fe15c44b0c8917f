/*
 * Typed record for the connection data of sanitary objects, record type 710.11 with 700. The
 * constructor only forwards to Vdi3805RecordIndexed. The fields hold position codes for Zulauf and
 * Ablauf, the connection type, the nominal size and a free note.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using System.ComponentModel;

namespace Talrovel.VDI3805.Blatt45.Records
{
    /// <summary>
    /// Anschlussdaten Sanitärobjekten (710.11)
    /// </summary>
    [VdiRecord(45, "710.11", "Anschlussdaten Sanitärobjekten (710.11)", "700", true, false)]
    public class AnschlussdatenSanitärobjekte : Vdi3805RecordIndexed
    {
        public AnschlussdatenSanitärobjekte(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation)
            : base(vdi3805Library, originalData, recordInformation)
        {
        }

        #region Properties

        /// <summary>
        /// Position code, for example 3 = hinten and 5 = seitlich, rechts.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(3, "Anschluss Zulauf")]
        [Description("1 = oben; 2 = unten; 3 = hinten; 4= seitlich, links; 5= seitlich, rechts")]
        public int? AnschlussZulauf { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(4, "Anschluss Ablauf")]
        [Description("1 = vertikal; 2 = horizontal; 4 = seitlich, links; 5 = seitlich, rechts")]
        public int? AnschlussAblauf { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(5, "Anschluss Art")]
        [Description("0 = verdeckt; 1 = oben ; 2 = unten")]
        public int? AnschlussArt { get; set; }

        /// <summary>
        /// Text rather than a code: 'DN' or 'NPS', which says how the Nennmaß in the next field is
        /// read.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(6, "Nennweitensystem")]
        [Description("'DN' bzw. 'NPS'")]
        public string? Nennweitensystem { get; set; }

        /// <summary>
        /// Kept as a string such as '50' rather than as a number.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(7, "Nennmaß")]
        [Description("z.B. '50'")]
        public string? Nennmaß { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(8, "Anmerkung")]
        public string? Anmerkung { get; set; }

        #endregion
    }
}
