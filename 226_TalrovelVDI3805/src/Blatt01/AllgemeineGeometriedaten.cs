/*
 * Describes one indexed 970 geometry record of a component, attached under a Vorlaufdatensatz. It
 * holds a position, two local axis directions and up to ten size parameters, all kept as strings.
 * Komponentenbezeichnung is the only property that raises a change notification, and ToString
 * builds the display text from it. InitializeProperties creates the link to a 960 record before
 * the base initialization runs, and ToString falls back to the base text when no name is set.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using System;
using System.Security;
using System.ComponentModel;
using Talrovel.VDI3805.Records.RecordLinks;

namespace Talrovel.VDI3805.Blatt01
{
    [VdiRecord(1, "970", "Allgemeine Geometriedaten (970)", "010", isStartIndex: true)]
    public class AllgemeineGeometriedaten : Vdi3805RecordIndexed
    {
        public AllgemeineGeometriedaten(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation)
        {
        }

        [Browsable(false)]
        public new Vorlaufdatensatz ParentRecord => base.ParentRecord as Vorlaufdatensatz;

        /// <summary>
        /// Backing field that ToString reads directly; it is written only through the
        /// Komponentenbezeichnung setter.
        /// </summary>
        private string _komponentenbezeichnung;

        [Category("Satzdaten"), VdiDisplayName(3, "Komponentenbezeichnung"), Description("z.B. 'Motor' oder 'Lüftergehäuse'")]
        public string Komponentenbezeichnung
        {
            get { return _komponentenbezeichnung; }
            set
            {
                // String != compares by value, so assigning equal text, or null over null, changes
                // nothing and raises no notification.
                if (_komponentenbezeichnung != value)
                {
                    _komponentenbezeichnung = value;
                    // Passes string.Empty rather than the property name; listeners that follow the
                    // INotifyPropertyChanged convention read this as every property having
                    // changed, which covers the ToString text as well.
                    OnPropertyChanged(string.Empty);
                }
            }
        }

        [Category("Satzdaten"), VdiDisplayName(4, "Symbolnummer"), Description("Registriernummer nach DIN 30600")]
        public string Symbolnummer { get; set; }

        [Category("Satzdaten"), VdiDisplayName(5, "Störraumform (als 1 Baustein)"), Description("(siehe VDI 3805 Blatt 1 Abschnitt 5.2.2.14.6), 9) QUAD bis 16) TOBU")]
        public string Störraumform { get; set; }

        /// <summary>
        /// Coordinates are in mm but stored as text, so this class does no number parsing or range
        /// check.
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(6, "Position X"), Description("mm")]
        public string PositionX { get; set; }

        [Category("Satzdaten"), VdiDisplayName(7, "Position Y"), Description("mm")]
        public string PositionY { get; set; }

        [Category("Satzdaten"), VdiDisplayName(8, "Position Z"), Description("mm")]
        public string PositionZ { get; set; }

        /// <summary>
        /// X1 to Z1 and X2 to Z2 are the components of the local x and y axes, meant to be unit
        /// vectors. For example, (0, 0.7071068, 0.7071068) has a length of about 1, since
        /// 0.7071068² ≈ 0.5 and 0.5 + 0.5 = 1. Because they are strings, their length is not
        /// checked.
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(9, "X1 = X-Anteil der lokalen x-Achse"), Description("normiert: z.B. 1.")]
        public string X1 { get; set; }

        [Category("Satzdaten"), VdiDisplayName(10, "Y1 = Y-Anteil der lokalen x-Achse"), Description("normiert: z.B. 0.")]
        public string Y1 { get; set; }

        [Category("Satzdaten"), VdiDisplayName(11, "Z1 = ZAnteil der lokalen x-Achse"), Description("normiert: z.B. 0.")]
        public string Z1 { get; set; }

        [Category("Satzdaten"), VdiDisplayName(12, "X2 = X-Anteil der lokalen y-Achse"), Description("normiert: z.B. 0.")]
        public string X2 { get; set; }

        [Category("Satzdaten"), VdiDisplayName(13, "Y2 = Y-Anteil der lokalen y-Achse"), Description("normiert: z.B. 0.7071068")]
        public string Y2 { get; set; }

        [Category("Satzdaten"), VdiDisplayName(14, "Z2 = Z-Anteil der lokalen y-Achse"), Description("normiert: z.B. 0.7071068")]
        public string Z2 { get; set; }

        [Category("Satzdaten"), VdiDisplayName(15, "Parameter 1"), Description("mm (je Baustein)")]
        public string Parameter1 { get; set; }

        [Category("Satzdaten"), VdiDisplayName(16, "Parameter 2"), Description("mm (je Baustein)")]
        public string Parameter2 { get; set; }

        [Category("Satzdaten"), VdiDisplayName(17, "Parameter 3"), Description("mm (je Baustein)")]
        public string Parameter3 { get; set; }

        [Category("Satzdaten"), VdiDisplayName(18, "Parameter 4"), Description("mm (je Baustein)")]
        public string Parameter4 { get; set; }

        [Category("Satzdaten"), VdiDisplayName(19, "Parameter 5"), Description("mm (je Baustein)")]
        public string Parameter5 { get; set; }

        [Category("Satzdaten"), VdiDisplayName(20, "Parameter 6"), Description("mm (je Baustein)")]
        public string Parameter6 { get; set; }

        [Category("Satzdaten"), VdiDisplayName(21, "Parameter 7"), Description("mm (je Baustein)")]
        public string Parameter7 { get; set; }

        [Category("Satzdaten"), VdiDisplayName(22, "Parameter 8"), Description("mm (je Baustein)")]
        public string Parameter8 { get; set; }

        [Category("Satzdaten"), VdiDisplayName(23, "Parameter 9"), Description("mm (je Baustein)")]
        public string Parameter9 { get; set; }

        [Category("Satzdaten"), VdiDisplayName(24, "Parameter 10"), Description("mm (je Baustein)")]
        public string Parameter10 { get; set; }

        /// <summary>
        /// The allowed range ends at 2147483647, which is int.MaxValue; the private setter means
        /// only InitializeProperties assigns the link.
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(25, "Index des Startdatensatzes 960 Medienangaben für ein referenziertes Schaltsymbol"), Description("1 bis 2147483647")]
        public RecordLink IndexDerSatzart960MedienangabenFürEinReferenziertesSchaltsymbol { get; private set; }

        #region Conditional Substructure

        #endregion // Conditional Substructure

        /// <summary>
        /// Creates the link before base.InitializeProperties() runs, so the property is already
        /// non-null during and after the base step.
        /// </summary>
        protected override void InitializeProperties()
        {
            // The code "960" matches the record code in the VdiRecord attribute of Medienangaben.
            IndexDerSatzart960MedienangabenFürEinReferenziertesSchaltsymbol = new RecordLink("960", this);
            base.InitializeProperties();
        }

        public override string ToString()
        {
            // IsNullOrEmpty counts whitespace as a name, so a blank name still takes this branch.
            // With Index 3 and the name "Motor", the result is "3 - Motor".
            if (string.IsNullOrEmpty(_komponentenbezeichnung) == false)
            {
                return $"{Index} - {_komponentenbezeichnung}";
            }

            return base.ToString();
        }
    }
}
