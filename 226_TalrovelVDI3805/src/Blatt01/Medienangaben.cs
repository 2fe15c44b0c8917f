/*
 * Describes one indexed 960 media record under a Vorlaufdatensatz. It names an attached file by
 * name and extension, plus a connection type, a short content description and a link. As in the
 * geometry record, only the short description raises a change notification. That description also
 * feeds ToString, which shows it after the index or falls back to the base text.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using System;
using System.Security;
using System.ComponentModel;
using Talrovel.VDI3805.Records.RecordLinks;

namespace Talrovel.VDI3805.Blatt01
{
    [VdiRecord(1, "960", "Medienangaben (960)", "010")]
    public class Medienangaben : Vdi3805RecordIndexed
    {
        public Medienangaben(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation)
        {
        }

        [Browsable(false)]
        public new Vorlaufdatensatz ParentRecord => base.ParentRecord as Vorlaufdatensatz;

        #region Element-Strukturblätter

        #region Rekursiv-Strukturblätter

        #endregion // Rekursiv-Strukturblätter

        #endregion // Element-Strukturblätter

        #region Satzdaten

        /// <summary>
        /// Plain string; the numbers it refers to from record types 810 and 900 are not resolved
        /// here.
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(3, "Medienanbindungsnummer"), Description("aus Satzart 810 und 900")]
        public string Medienanbindungsnummer { get; set; }

        [Category("Satzdaten"), VdiDisplayName(4, "Anbindungsart")]
        public string Anbindungsart { get; set; }

        [Category("Satzdaten"), VdiDisplayName(5, "Dateiname der Anbindung"), Description("siehe Anmerkung")]
        public string DateinameDerAnbindung { get; set; }

        /// <summary>
        /// Expected without the dot, per the description; the class neither strips nor adds one.
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(6, "Extension des Dateinamens aus Feld 6"), Description("ohne Punkt")]
        public string ExtensionDesDateinamensAusFeld6 { get; set; }

        private string _kurzbeschreibungDesInhalts;

        [Category("Satzdaten"), VdiDisplayName(7, "Kurzbeschreibung des Inhalts")]
        public string KurzbeschreibungDesInhalts
        {
            get { return _kurzbeschreibungDesInhalts; }
            set
            {
                // Value comparison skips equal assignments; passing string.Empty as the name
                // follows the same all-properties convention as in AllgemeineGeometriedaten.
                if (_kurzbeschreibungDesInhalts != value)
                {
                    _kurzbeschreibungDesInhalts = value;
                    OnPropertyChanged(string.Empty);
                }
            }
        }

        [Category("Satzdaten"), VdiDisplayName(8, "Link (URL)"), Description("z. B. Link Montagevideo")]
        public string Link { get; set; }

        #endregion // Satzdaten

        #region Conditional Substructure

        #endregion // Conditional Substructure

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>
        /// A string that represents the current object.
        /// </returns>
        public override string ToString()
        {
            // Reads through the property, which returns the same backing field; Index 2 with
            // "Montageanleitung" gives "2 - Montageanleitung".
            if (!string.IsNullOrEmpty(KurzbeschreibungDesInhalts))
            {
                return $"{Index} - {KurzbeschreibungDesInhalts}";
            }

            return base.ToString();
        }
    }
}
