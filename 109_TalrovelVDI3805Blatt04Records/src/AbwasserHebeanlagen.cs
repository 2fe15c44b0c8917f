/*
 * Models the sheet-4 record keyed "710.01" for sewage lifting units, whose "700" argument equals
 * the key of Produktelementdaten. Each property takes a field position from 3 to 28, a label and
 * an optional unit from VdiDisplayName. The ComponentModel Category and Description attributes
 * group the properties and list their allowed codes. Numeric codes and measures are nullable so a
 * blank field can stay without a value, and text fields are plain strings. The class itself only
 * passes its constructor arguments on to the indexed base record.
 */
using System.ComponentModel;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt04.Records
{
    [VdiRecord(4, "710.01", "Abwasser-Hebeanlagen (710.01)", "700", true)]
    public class AbwasserHebeanlagen: Vdi3805RecordIndexed
    {
        /// <summary>
        /// Does no parsing itself: all three arguments are forwarded unchanged to
        /// Vdi3805RecordIndexed.
        /// </summary>
        public AbwasserHebeanlagen(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation)
        {
        }

        [Category("Satzdaten"), VdiDisplayName(3, "Volumen Sammelbehälter", "l")]
        public double? VolumenSammelbehälter { get; set; }

        /// <summary>
        /// Field 4 is the volume pumped between the tank's switch-on and switch-off levels, in
        /// litres like field 3.
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(4, "Förderbares Volumen zwischen Ein- und Ausschaltvolumen des Sammelbehälters", "l")]
        public double? FörderbaresVolumenZwischenEin { get; set; }

        /// <summary>
        /// Flags such as this one use 0 for no and 1 for yes; several later switchgear fields add 2
        /// for optional.
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(5, "Schneidvorrichtung vorhanden")]
        [Description("0 = nein, 1 = ja")]
        public int? SchneidvorrichtungVorhanden { get; set; }

        [Category("Satzdaten"), VdiDisplayName(6, "freier Kugeldurchgang", "mm")]
        public double? FreierKugeldurchgang { get; set; }

        /// <summary>
        /// Betriebsart is text, not a number, because its codes are strings like S1 or S9. Field 8
        /// then refines S2 or S3 with a duration or a percentage.
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(7, "Betriebsart")]
        [Description("S1 = Dauerbetrieb; S2 = Kurzzeitbetrieb; S3 = Aussetzbetrieb; S6 = Periodischer Betrieb; S9 = FU-Betrieb Hinweis: nach EN 60034-1")]
        public string Betriebsart { get; set; }

        [Category("Satzdaten"), VdiDisplayName(8, "Art des S2/S3-Betriebs")]
        [Description("z. B. bei S2: 8 Minuten z. B. bei S3: 40 %")]
        public string ArtDesS2S3 { get; set; }

        /// <summary>
        /// Codes 1 to 3 map to the three parts of EN 12050 listed in the description.
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(9, "Art der Abwasserhabeanlage")]
        [Description("1= Fäkalienhebeanlage (EN 12050-1); 2= Abwasserhebeanlage für fäkalienfreies Abwasser (EN 12050-2); 3= Abwasserhebeanlage zur begrenzten Verwendung (EN 12050-3)")]
        public int? ArtDerAbwasserhabeanlage { get; set; }

        [Category("Satzdaten"), VdiDisplayName(10, "Bauart der Abwasserhabeanlage")]
        [Description("1= Einzelanlage (mono); 2= Doppelanlage (duo)")]
        public int? BauartDerAbwasserhabeanlage { get; set; }

        [Category("Satzdaten"), VdiDisplayName(11, "Aufstellort der Anlage")]
        [Description("1= Überflur (Freiaufstellung); 2= Unterflur (in der Bodenplatte); 3= im Schacht")]
        public int? AufstellortDerAnlage { get; set; }

        [Category("Satzdaten"), VdiDisplayName(12, "Aufstellart der Anlage")]
        [Description("1= trocken; 2= nass")]
        public int? AufstellartDerAnlage { get; set; }

        /// <summary>
        /// Mass of a single pump in kilograms, kept apart from field 14, which covers the whole
        /// unit.
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(13, "Masse Pumpe (netto)", "kg")]
        [Description("Anmerkung: Einzelpumpe")]
        public double? MassePumpe { get; set; }

        [Category("Satzdaten"), VdiDisplayName(14, "Masse Gesamtanlage (netto)", "kg")]
        public double? MasseGesamtanlage { get; set; }

        /// <summary>
        /// Fields 15 to 17 give the tank size in the order breadth, length, height, unlike
        /// Abmessungen, which lists length before breadth.
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(15, "Sammelbehälter Breite", "mm")]
        public double? SammelbehälterBreite { get; set; }

        [Category("Satzdaten"), VdiDisplayName(16, "Sammelbehälter Länge", "mm")]
        public double? SammelbehälterLänge { get; set; }

        [Category("Satzdaten"), VdiDisplayName(17, "Sammelbehälter Höhe", "mm")]
        public double? SammelbehälterHöhe { get; set; }

        [Category("Satzdaten"), VdiDisplayName(18, "Rückflussverhinderer vorhanden")]
        [Description("0 = nein, 1 = ja, 2 = optional")]
        public int? RückflussverhindererVorhanden { get; set; }

        /// <summary>
        /// 99 marks a level control that codes 1 to 5 do not cover, so the range has a gap between
        /// 5 and 99.
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(19, "Art der Niveausteuerung")]
        [Description("1 = Schwimmer; 2 = Leitwertsonden; 3 = Optische Sonde; 4 = Tauchrohr, mit Lufteinperlung; 5 = Tauchrohr, ohne Lufteinperlung; 99 = sonstige")]
        public int? ArtDerNiveausteuerung { get; set; }

        [Category("Satzdaten"), VdiDisplayName(20, "ATEX für Schaltgerät")]
        [Description("0 = nein, 1 = ja")]
        public int? AtexFürSchaltgerät { get; set; }

        [Category("Satzdaten"), VdiDisplayName(21, "Funktion Schaltgerät")]
        [Description("0 = ohne Alarmmeldung; 1 = mit Alarmmeldung")]
        public int? FunktionSchaltgerät { get; set; }

        /// <summary>
        /// Left empty when no warning device applies, which the nullable int allows.
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(22, "Variante der Warneinrichtung")]
        [Description("1 = akustischer Signalton; 2 = optische Meldung; 3 = akustische und optische Meldung; 4 = potenzialfreier Kontakt; 5 = Nachricht an externe Stelle und lokale Meldung; Unbesetzt, falls nicht zutreffend")]
        public int? VarianteDerWarneinrichtung { get; set; }

        [Category("Satzdaten"), VdiDisplayName(23, "Selbstdiagnosesystem für Schaltgerät (SDS)")]
        [Description("0 = nein, 1 = ja, 2 = optional")]
        public int? SelbstdiagnosesystemFürSchaltgerät { get; set; }

        [Category("Satzdaten"), VdiDisplayName(24, "Logbuchfunktion für Warneinrichtung")]
        [Description("0 = nein, 1 = ja, 2 = optional")]
        public int? LogbuchfunktionFürWarneinrichtung { get; set; }

        /// <summary>
        /// Here 0 means no interface, so 1 and 2 name the interface type rather than meaning yes or
        /// optional as in the neighbouring fields.
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(25, "Schnittstelle für Schaltgerät vorhanden")]
        [Description("0 = ohne; 1 = Funkschnittstelle (GSM); 2 = USB-Schnittstelle")]
        public int? SchnittstelleFürSchaltgerätVorhanden { get; set; }

        [Category("Satzdaten"), VdiDisplayName(26, "Anschluss für Schaltgerät an GLT, GA")]
        [Description("0 = nein, 1 = ja, 2 = optional")]
        public int? AnschlussFürSchaltgerätAnGlt { get; set; }

        [Category("Satzdaten"), VdiDisplayName(27, "Displayanzeige für Schaltgerät")]
        [Description("0 = nein, 1 = ja, 2 = optional")]
        public int? DisplayanzeigeFürSchaltgerät { get; set; }

        /// <summary>
        /// Position 28 is the highest this class declares.
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(28, "Batteriebetrieb der Warneinrichtung möglich")]
        [Description("0 = nein, 1 = ja")]
        public int? BatteriebetriebDerWarneinrichtungMöglich { get; set; }
    }
}
