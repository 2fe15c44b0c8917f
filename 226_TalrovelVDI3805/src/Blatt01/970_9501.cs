/*
 * Describes one indexed 950.22 record for the signal range of a physical signal connection,
 * attached under a PhysikalischeSignalanschlüsse parent. Its fields cover analogue measuring
 * inputs with their measured range, binary signalling inputs with their contact type, and the
 * signal integration with its unit and physical range. Several string fields carry meaning only
 * when a related code field holds 99, as their descriptions say. The class stores every property
 * independently and checks none of these relations.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using System;
using System.Security;
using System.ComponentModel;
using Talrovel.VDI3805.Records.RecordLinks;

namespace Talrovel.VDI3805.Blatt01
{
    [VdiRecord(1, "950.22", "Verfügbare Datenpunkte Signalbereich (950.22)", "950.02")]
    public class VerfügbareDatenpunkteSignalbereich : Vdi3805RecordIndexed
    {
        public VerfügbareDatenpunkteSignalbereich(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation)
        {
        }

        /// <summary>
        /// Hides the base ParentRecord with a typed view; yields null when the parent is not a
        /// PhysikalischeSignalanschlüsse record rather than throwing.
        /// </summary>
        [Browsable(false)]
        public new PhysikalischeSignalanschlüsse ParentRecord => base.ParentRecord as PhysikalischeSignalanschlüsse;

        #region Element-Strukturblätter

        #region Rekursiv-Strukturblätter

        #endregion // Rekursiv-Strukturblätter

        #endregion // Element-Strukturblätter

        #region Satzdaten

        [Category("Satzdaten"), VdiDisplayName(3, "Datenpunktart"), Description("siehe Tabelle 11")]
        public int? Datenpunktart { get; set; }

        /// <summary>
        /// Code field; the value 99 is the case that field 5 then describes in free text.
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(4, "Analoge Eingabe Messen (physikalischer Wert)"), Description("siehe Tabelle 12")]
        public int? AnalogeEingabeMessen { get; set; }

        /// <summary>
        /// Meaningful only when AnalogeEingabeMessen is 99, but the setter accepts text whatever
        /// that field holds.
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(5, "Beschreibung Analoge Eingabe Messen (physikalischer Wert)"), Description("Wenn Wert von lfd. Nr. 4 = 99")]
        public string BeschreibungAnalogeEingabeMessen { get; set; }

        /// <summary>
        /// Coded as 1 or 2 for the two nominal values named in the description; null when not
        /// applicable, and other ints are not rejected.
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(6, "Leistungsmessung (Wandler) weitere Angabe zu lfd. Nr. 4/Index 18 und folgende (Nominal Spannung)"), Description("1 = 1A, 2 = 5A, unbesetzt, falls nicht zutreffend")]
        public int? Leistungsmessung { get; set; }

        /// <summary>
        /// Together with MaximalerMesswert this bounds the measuring range. Only these two fields
        /// pass a third VdiDisplayName argument, and nothing here checks that the minimum is below
        /// the maximum.
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(7, "Minimaler Messwert", "K"), Description("Beispiel für Thermoelemente")]
        public double? MinimalerMesswert { get; set; }

        [Category("Satzdaten"), VdiDisplayName(8, "Maximaler Messwert", "K"), Description("Beispiel für Thermoelemente")]
        public double? MaximalerMesswert { get; set; }

        /// <summary>
        /// Coded 1 to 3 for break, make and change-over contacts, per the description; any int is
        /// stored.
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(9, "Kontaktart"), Description("1 = NC – Normally Closed = Ruhekontakt: Break, 2 = NO – Normally Open = Arbeitskon-takt: Make, 3 = CO – Change Over = Wechselkon-takt: Break-Make (B-M); Anmerkung: Analoge-/ Binäre Eingabe ist aus Sicht der angeschlossenen Produkte (z.B. Automationseinheit) zu betrachten (VDI 3814 / ISO 16484).; Unbesetzt, falls nicht zutreffend")]
        public int? Kontaktart { get; set; }

        [Category("Satzdaten"), VdiDisplayName(10, "Binäre Eingabe Melden (physikalischer Wert)"), Description("siehe Tabelle 13")]
        public int? BinäreEingabeMelden { get; set; }

        /// <summary>
        /// Pairs with BinäreEingabeMelden the same way field 5 pairs with field 4: free text for
        /// the code 99.
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(11, "Beschreibung Binäre Eingabe Melden (physikalischer Wert)"), Description("Wenn Wert von lfd. Nr. 10 = 99")]
        public string BeschreibungBinäreEingabeMelden { get; set; }

        [Category("Satzdaten"), VdiDisplayName(12, "Datenpunktbeschreibung"), Description("Information zu den Kontakten eines Kanalrauchmelders: - Rauchalarm - Servicesignal Verschmutzung - Servicesignal Systemstörung - Servicesignal Luftstrom")]
        public string Datenpunktbeschreibung { get; set; }

        /// <summary>
        /// Spelled with ss here but with ß in the 950.31 record, so code that reads both records by
        /// property name must use each spelling as it stands.
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(13, "Signaleinbindung – physikalische Größe"), Description("siehe Tabelle 14; unbesetzt, falls nicht zutreffend")]
        public int? SignaleinbindungPhysikalischeGrösse { get; set; }

        [Category("Satzdaten"), VdiDisplayName(14, "Beschreibung Signaleinbindung – physikalische Größe"), Description("Wenn Wert von lfd. Nr. 13 = 99")]
        public string BeschreibungSignaleinbindungPhysikalischeGrösse { get; set; }

        [Category("Satzdaten"), VdiDisplayName(15, "Signal – Einheit der Adressart"), Description("Verweis auf DIN EN ISO 16484-5 BACnet Engineering Units z. B. joules (16), watts-hours (18); unbesetzt, falls nicht zutreffend")]
        public string SignalEinheitDerAdressart { get; set; }

        [Category("Satzdaten"), VdiDisplayName(16, "Unterer physikalischer Wert")]
        public double? UntererPhysikalischerWert { get; set; }

        [Category("Satzdaten"), VdiDisplayName(17, "Oberer physikalischer Wert")]
        public double? ObererPhysikalischerWert { get; set; }

        #endregion // Satzdaten

        #region Conditional Substructure

        #endregion // Conditional Substructure

    }
}
