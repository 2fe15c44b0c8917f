/*
 * Declares the record type 710.07 of sheet 45, subordinate to 700, whose data fields are numbered
 * 3 to 5 through VdiDisplayName and are all nullable integer codes. VdiRecord carries the record
 * identity, while Category and Description from System.ComponentModel group the fields and list
 * the allowed codes.
 */
namespace Talrovel.VDI3805.Blatt45.Records
{
    using Attributes;
    using Talrovel.VDI3805.Enums;
    using Talrovel.VDI3805.Records;
    using System.ComponentModel;

    /// <summary>
    /// Satzart 710.07
    /// </summary>
    [VdiRecord(45, "710.07", "Urinal (710.07)", "700")]
    public class Bidet : Vdi3805RecordIndexed
    {
        /// <summary>
        /// Takes the codes 1 to 4 listed in the Description; the auto-property accepts any int, so
        /// that range is not enforced here, and null leaves the field unset.
        /// </summary>
        [Category("Satzdaten")]
        [Description("1= mit Hahnloch und Überlauf; 2= mit Hahnloch ohne Überlauf; 3= ohne Hahnloch ohne Überlauf; 4= ohne Hahnloch und Überlauf")]
        [VdiDisplayName(3, "Bauvariante Waschtisch")]
        public int? BauvarianteWaschtisch
        {
            get;
            set;
        }
        /// <summary>
        /// Unsichtbare oder verdeckte Befestigung der Bidet
        /// </summary>

        [VdiDisplayName(4, "Befestigung")]
        [Category("Satzdaten")]
        [Description("1 = sichtbar; 2 = verdeckt; Unbesetzt, falls nicht zutreffend")]
        public int? Befestigung
        {
            get;
            set;
        }

        /// <summary>
        /// Ausführung mit oder ohne Sitzring
        /// <para>Werte: "0 = nein; 1 = ja" </para>
        /// </summary>

        [VdiDisplayName(5, "Sitzring")]
        [Category("Satzdaten")]
        [Description("0 = nein; 1 = ja")]
        public int? Sitzring
        {
            // A yes/no flag coded as 0 or 1 rather than bool, so null can mark an absent value.
            get;
            set;
        }
    }
}
