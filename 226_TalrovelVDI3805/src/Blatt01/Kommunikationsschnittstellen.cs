/*
 * Models the 950.03 communication-interface record, a child of the 950 connection record. It
 * describes a product's data connection layer by layer: cable and plug, physical bus interface,
 * Power over Ethernet settings, protocol role, radio band, and bus options for OSI layers 2, 3, 4
 * and 7. Most coded fields are nullable ints into numbered tables, each paired with a string that
 * applies when the code is 99. The constructor only forwards to the base class.
 */
using System.ComponentModel;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt01
{
    [VdiRecord(1, "950.03", "Kommunikationsschnittstellen (950.03)", "950")]
    public class Kommunikationsschnittstellen : Vdi3805RecordIndexed
    {
        /// <summary>
        /// Adds nothing beyond the base call. The raw record text and record information reach
        /// Vdi3805RecordIndexed unchanged.
        /// </summary>
        public Kommunikationsschnittstellen(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation)
        {
        }

        /// <summary>
        /// The declared parent type is 950.
        /// </summary>
        [Browsable(false)] public ElektroUndKommunikationsanschlüsseLeistungsdaten ParentRecord => base.ParentRecord as ElektroUndKommunikationsanschlüsseLeistungsdaten;
        
        /// <summary>
        /// Points to table 7, the same table that Netzanschluss on 950.01 uses, so one code list
        /// covers both power and communication connections.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(3, "Kommunikationsanschluss")]
        [Description("siehe Tabelle 7; unbesetzt, falls nicht zutreffend")]
        public int? Kommunikationsanschluss { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(4, "Länge Anschlusskabel (Produkt)", "m")]
        [Description("z. B. 1,5; unbesetzt, falls nicht zutreffend")]
        public double? LängeAnschlusskabel { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(5, "Steckverbinder (OSI-Layer 1, Connection)")]
        [Description("siehe Tabelle 8; unbesetzt, falls nicht zutreffend")]
        public int? Steckverbinder { get; set; }

        /// <summary>
        /// Pairs with Steckverbinder at position 5. The text is meant for the case where that code
        /// is 99, just as in the matching pair on 950.01.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(6, "Beschreibung Steckverbinder (OSI-Layer 1, Connection)")]
        [Description("Wenn Wert von lfd. Nr.5 = 99")]
        public string BeschreibungSteckverbinder { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(7, "Physische Datenbusschnittstelle (OSI-Layer 1, Bit Transmission)")]
        [Description("siehe Tabelle 15; unbesetzt, falls nicht zutreffend")]
        public int? PhysischeDatenbusschnittstelle { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(8, "Beschreibung Physische Datenbusschnittstelle (OSI-Layer 1, Bit Transmission)")]
        [Description("wenn Wert von lfd. Nr.7 = 99")]
        public string BeschreibungPhysischeDatenbusschnittstelle { get; set; }

        /// <summary>
        /// Code 1 marks the device as power source (PSE) and code 2 as powered device (PD). The
        /// field stays empty when PoE does not apply.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(9, "Power over Ethernet (PoE) PoE role")]
        [Description("1 = PSE 'Power sourcing Equipment', 2 = PD 'Powered device', unbesetzt, falls nicht zutreffend")]
        public int? PowerOverEthernetPoeRole { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(10, "Power over Ethernet (PoE) PoE class")]
        [Description("siehe Tabelle 16; unbesetzt, falls nicht zutreffend")]
        public int? PowerOverEthernetPoeClass { get; set; }

        /// <summary>
        /// Unlike the neighbouring PoE fields, the description gives no empty case, only 0 for not
        /// supported and 1 for supported, yet the type is still nullable.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(11, "Power over Ethernet (PoE) Auto MDI/MDI-X")]
        [Description("0 = nicht unterstützt, 1 = unterstützt, Anmerkung: ISO 8802 / IEEE 802.3")]
        public int? PowerOverEthernetPoeAuto { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(12, "Rolle der Protokolle")]
        [Description("siehe Tabelle 17; unbesetzt, falls nicht zutreffend")]
        public int? RolleDerProtokolle { get; set; }

        /// <summary>
        /// Holds a table 18 code, not a frequency value, even though the display name carries the
        /// unit GHz.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(13, "Frequenzband (für Funkübertragung)", "GHz")]
        [Description("siehe Tabelle 18; unbesetzt, falls nicht zutreffend")]
        public int? Frequenzband { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(14, "Datenbus-Anschlussmöglichkeit OSI Layer 2 (Data Link Layer) (OSI-Layer 2, Telegrammschicht)")]
        [Description("siehe Tabelle 19; unbesetzt, falls nicht zutreffend")]
        public int? DatenbusAnschlussmöglichkeitOsiLayer2 { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(15, "Beschreibung Datenbus-Anschlussmöglichkeit OSI Layer 2 (Data Link Layer) (OSI-Layer 2, Telegrammschicht)")]
        [Description("Wenn Werte von lfd. Nr. 14 = 99")]
        public string BeschreibungDatenbusAnschlussmöglichkeitOsiLayer2 { get; set; }

        /// <summary>
        /// From position 14 to 20, each OSI layer code is followed at the next position by a
        /// description string used when the code is 99. For example, 16 = 99 means the layer 3
        /// option is spelled out in position 17.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(16, "Datenbus-Anschlussmöglichkeit (OSI-Layer 3, Netzwerkschicht)")]
        [Description("siehe Tabelle 20; unbesetzt, falls nicht zutreffend")]
        public int? DatenbusAnschlussmöglichkeitOsiLayer3 { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(17, "Beschreibung Datenbus-Anschlussmöglichkeit (OSI-Layer 3, Netzwerkschicht)")]
        [Description("Wenn Werte von lfd. Nr. 16 = 99")]
        public string BeschreibungDatenbusAnschlussmöglichkeitOsiLayer3 { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(18, "Datenbus-Anschlussmöglichkeit (OSI-Layer 4, Transportschicht)")]
        [Description("siehe Tabelle 21; unbesetzt, falls nicht zutreffend")]
        public int? DatenbusAnschlussmöglichkeitOsiLayer4 { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(19, "Beschreibung Datenbus-Anschlussmöglichkeit (OSI-Layer 4, Transportschicht)")]
        [Description("Wenn Werte von lfd. Nr. 18 = 99")]
        public string BeschreibungDatenbusAnschlussmöglichkeitOsiLayer4 { get; set; }

        /// <summary>
        /// Position 20 for layer 7 completes the set. This record has no fields for OSI layers 5
        /// and 6.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(20, "Datenbus-Anschlussmöglichkeit (OSI Layer-7, Applikationsschicht)")]
        [Description("siehe Tabelle 22; unbesetzt, falls nicht zutreffend")]
        public int? DatenbusAnschlussmöglichkeitOsiLayer7 { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(21, "Beschreibung Datenbus-Anschlussmöglichkeit (OSI Layer-7, Applikationsschicht)")]
        [Description("Wenn Wert von lfd-Nr.20 = 99")]
        public string BeschreibungDatenbusAnschlussmöglichkeitOsiLayer7 { get; set; }
    }
}
