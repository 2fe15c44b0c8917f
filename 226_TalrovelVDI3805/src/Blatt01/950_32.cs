/*
 * Describes one indexed 950.32 record naming the physical data bus interface of a communication
 * interface through a single nullable code. The constructor only forwards its arguments to the
 * base class. ParentRecord narrows the inherited parent to Kommunikationsschnittstellen and gives
 * null for any other parent type.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using System.Security;
using System.ComponentModel;
using Talrovel.VDI3805.Records.RecordLinks;

namespace Talrovel.VDI3805.Blatt01
{
    [VdiRecord(1, "950.32", "Verfügbare Low-Layer-Protokoll (OSI-Layer 1) (950.32)", "950.03")]
    public class VerfügbareLowLayerProtokollOsiLayer1 : Vdi3805RecordIndexed
    {
        public VerfügbareLowLayerProtokollOsiLayer1(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation)
        {
        }

        [Browsable(false)]
        public new Kommunikationsschnittstellen ParentRecord => base.ParentRecord as Kommunikationsschnittstellen;

        #region Element-Strukturblätter

        #region Rekursiv-Strukturblätter

        #endregion // Rekursiv-Strukturblätter

        #endregion // Element-Strukturblätter

        #region Satzdaten

        /// <summary>
        /// Nullable so the field can stay empty when no interface applies; any int is accepted, and
        /// the table codes are not checked here.
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(3, "Physische Datenbusschnittstelle (OSI-Layer 1, Ethernet)"), Description("siehe Tabelle 23; unbesetzt, falls nicht zutreffend")]
        public int? PhysischeDatenbusschnittstelle { get; set; }

        #endregion // Satzdaten

        #region Conditional Substructure

        #endregion // Conditional Substructure

    }
}
