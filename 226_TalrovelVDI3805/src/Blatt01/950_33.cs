/*
 * Describes one indexed 950.33 record giving the serial character frame of a communication
 * interface: data bits, parity, stop bits and whether handshaking exists. The constructor only
 * forwards its arguments to the base class. ParentRecord is null when the parent is not
 * Kommunikationsschnittstellen.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using System.Security;
using System.ComponentModel;
using Talrovel.VDI3805.Records.RecordLinks;

namespace Talrovel.VDI3805.Blatt01
{
    [VdiRecord(1, "950.33", "Zeichenrahmen (Datenbit, sParität, Stoppbits) (950.33)", "950.03")]
    public class ZeichenrahmenDatenbitsParitätStoppbits : Vdi3805RecordIndexed
    {
        public ZeichenrahmenDatenbitsParitätStoppbits(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation)
        {
        }

        [Browsable(false)]
        public new Kommunikationsschnittstellen ParentRecord => base.ParentRecord as Kommunikationsschnittstellen;

        #region Element-Strukturblätter

        #region Rekursiv-Strukturblätter

        #endregion // Rekursiv-Strukturblätter

        #endregion // Element-Strukturblätter

        #region Satzdaten

        [Category("Satzdaten"), VdiDisplayName(3, "Datenbits")]
        public int? Datenbits { get; set; }

        /// <summary>
        /// Plain string, so any text is stored; the N, E, O set from the description is not
        /// enforced.
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(4, "Parität"), Description("N, E, O")]
        public string Parität { get; set; }

        /// <summary>
        /// Typed as double so fractional counts such as 1.5 stop bits fit, unlike the int
        /// Datenbits.
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(5, "Stoppbits")]
        public double? Stoppbits { get; set; }

        /// <summary>
        /// A 0/1 flag kept as int? rather than bool, so values other than 0 and 1 are not rejected.
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(6, "Handshake-Mechanismus vorhanden"), Description("0 = nein, 1 = ja")]
        public int? Handshake { get; set; }

        #endregion // Satzdaten

        #region Conditional Substructure

        #endregion // Conditional Substructure

    }
}
