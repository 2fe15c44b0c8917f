/*
 * Describes one indexed 950.31 record that lists a data point of a communication interface: its
 * data point type, physical quantity, unit and description. These are public settable properties
 * grouped under the "Satzdaten" category. The constructor forwards the library, the raw data
 * string and the record information to the base class unchanged. ParentRecord narrows the
 * inherited parent to Kommunikationsschnittstellen.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using System.Security;
using System.ComponentModel;
using Talrovel.VDI3805.Records.RecordLinks;

namespace Talrovel.VDI3805.Blatt01
{
    [VdiRecord(1, "950.31", "Kommunikationsschnittstellen (950.31)", "950.03")]
    public class VerfügbareDatenpunkteKommunikationsschnittstellen : Vdi3805RecordIndexed
    {
        public VerfügbareDatenpunkteKommunikationsschnittstellen(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation)
        {
        }

        /// <summary>
        /// Browsable(false) keeps this out of property grids; the new modifier shadows the base
        /// member, and the as cast yields null instead of throwing when the parent is some other
        /// record type.
        /// </summary>
        [Browsable(false)]
        public new Kommunikationsschnittstellen ParentRecord => base.ParentRecord as Kommunikationsschnittstellen;

        #region Element-Strukturblätter

        #region Rekursiv-Strukturblätter

        #endregion // Rekursiv-Strukturblätter

        #endregion // Element-Strukturblätter

        #region Satzdaten

        /// <summary>
        /// The first VdiDisplayName argument is the running number that descriptions such as "lfd.
        /// Nr. 5" refer to; int? lets an unset code stay null.
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(3, "Datenpunktart"), Description("siehe Tabelle 11")]
        public int? Datenpunktart { get; set; }

        [Category("Satzdaten"), VdiDisplayName(4, "Signaleinbindung – physikalische Größe"), Description("siehe Tabelle 14; unbesetzt, falls nicht zutreffend")]
        public int? SignaleinbindungPhysikalischeGröße { get; set; }

        [Category("Satzdaten"), VdiDisplayName(5, "Signal – Einheit der Adressart"), Description("Verweis auf DIN EN ISO 16484-5 BACnet Engineering Units z. B. joules (16), watts-hours (18)")]
        public string SignalEinheitDerAdressart { get; set; }

        /// <summary>
        /// Holds the fallback unit for when field 5 has none; the class does not check that at
        /// least one of the two is filled.
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(6, "Signal – Einheit der Adressart (Alternative zu lfd. Nr. 5)"), Description("Wenn BACnet Engineering Units nicht vorhanden sind, dann muss dieses Feld gefüllt werden. Beispiel: SNVT (LON), DPT (KNX)")]
        public string SignalEinheitDerAdressartAlternativ { get; set; }

        [Category("Satzdaten"), VdiDisplayName(7, "Datenpunktbeschreibung"), Description("z. B. Vorlauf, Rücklauf, Zuluft, Abluft")]
        public string Datenpunktbeschreibung { get; set; }

        #endregion // Satzdaten

        #region Conditional Substructure

        #endregion // Conditional Substructure

    }
}
