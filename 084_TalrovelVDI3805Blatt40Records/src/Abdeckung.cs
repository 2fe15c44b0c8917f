/*
 * Defines the Blatt 40 cover record, a Vdi3805RecordIndexed subtype with one nullable load class
 * field; the base constructor does all construction from the library, the raw line and the record
 * information.
 */
using System.ComponentModel;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using Talrovel.VDI3805.Records.RecordLinks;

namespace Talrovel.VDI3805.Blatt40.Records
{
    [VdiRecord(40, "710.10", "Abdeckung (710.10)", "700", false)]
    public class Abdeckung : Vdi3805RecordIndexed
    {
        #region Constructors

        public Abdeckung(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation)
            : base(vdi3805Library, originalData, recordInformation)
        {
        }

        #endregion Constructors
        #region Properties

        [Category("Satzdaten"),
        VdiDisplayName(3, "Belastungsklasse Abdeckungen nach EN 124-1"),
        Description("1 = A 15, 2 = B 125, 3 = C 250, 4 = D 400, 5 = E 600, 6 = F 900. Nach EN 124-1  (Aufsätze und Abdeckungen für Verkehrsflächen) Anmerkung: Gilt nur für Erdeinbau")]
        public int? BelastungsklasseAbdeckungenNachEn124 { get; set; }

        #endregion Properties
    }
}
