/*
 * Holds the base data of a sanitary product: type code, size ranges, pressure and temperature
 * limits, electrical supply, flushing actuation and monitoring. Most other records of this sheet
 * reach it through ParentRecord getters that cast their parent to this type. Every field is an
 * auto-property without checks, so the "> 0" rules and code lists in the descriptions are
 * documentation only and are not enforced here.
 */
using System.ComponentModel;
using Talrovel.VDI3805.Blatt01;

namespace Talrovel.VDI3805.Blatt21.Records
{
    /// <summary>
    /// Fields declared here add to whatever Bauteildaten already holds, and the shared constructor
    /// arguments are passed straight through to it.
    /// </summary>
    public class Grunddaten : Bauteildaten
    {
        public Grunddaten(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation)
            : base(vdi3805Library, originalData, recordInformation)
        {
        }

        [Category("Satzdaten")]
        [Description("1 bis 19 siehe Tabelle 1")]
        public int? ArtDerSanitär { get; set; }

        [Category("Satzdaten")]
        public string Produktbeschreibung { get; set; }

        /// <summary>
        /// The minimum and maximum height, and the minimum and maximum width, form ranges, yet
        /// nothing checks that a minimum does not exceed its maximum. Depth keeps only a minimum.
        /// </summary>
        [Category("Satzdaten")]
        [Description("> 0")]
        public double? MinimaleBauhöhe { get; set; }

        [Category("Satzdaten")]
        [Description("> 0")]
        public double? MaximaleBauhöhe { get; set; }

        [Category("Satzdaten")]
        [Description("> 0")]
        public double? MinimaleBaubreite { get; set; }

        [Category("Satzdaten")]
        [Description("> 0")]
        public double? MaximaleBaubreite { get; set; }

        [Category("Satzdaten")]
        [Description("> 0")]
        public double? MinimaleBautiefe { get; set; }

        [Category("Satzdaten")]
        [Description("0 = nicht vorhanden :1 = elektrisch; 2 = mechanisch")]
        public int? MitHöhenverstellung { get; set; }

        [Category("Satzdaten")]
        [Description("0 = nein; 1 = ja")]
        public int? Eckelement { get; set; }

        [Category("Satzdaten")]
        [Description("0 = nein; 1 = ja")]
        public int? FunktionDuschWc { get; set; }

        [Category("Satzdaten")]
        [Description("> 0 nach VDMA 24199")]
        public double? MinimalerFließdruck { get; set; }

        [Category("Satzdaten")]
        [Description("> 0")]
        public double? ZulässigeMaximaleBetriebstemperatur { get; set; }

        [Category("Satzdaten")]
        [Description("> 0,00 z. B. 0,85")]
        public double? Ablaufleistung { get; set; }

        [Category("Satzdaten")]
        [Description("0 = nein; 1 = ja")]
        public int? Meerwasserbeständig { get; set; }

        /// <summary>
        /// This is a 0/1 flag; the voltage, voltage kind, operating range, frequency code and
        /// protection class after it describe the supply and are not cleared when the flag is 0.
        /// </summary>
        [Category("Satzdaten")]
        [Description("0 = nein; 1 = ja")]
        public int? ElektrischerAnschluss { get; set; }

        /// <summary>
        /// Nenn holds only a number; ArtDerNenn gives its kind, and the two Betriebsspannung fields
        /// give the working range.
        /// </summary>
        [Category("Satzdaten")]
        [Description("z. B. 24, 110, 230")]
        public double? Nenn { get; set; }

        [Category("Satzdaten")]
        [Description("1 = Wechselspannung (AC); 2 = Gleichspannung (DC); 3 = Mischspannung (AC/DC)")]
        public int? ArtDerNenn { get; set; }

        [Category("Satzdaten")]
        [Description("untere Funktionsgrenze")]
        public double? MinimaleBetriebsspannung { get; set; }

        [Category("Satzdaten")]
        [Description("obere Funktionsgrenze")]
        public double? MaximaleBetriebsspannung { get; set; }

        /// <summary>
        /// The frequency is stored as a list code, not as hertz, so a value of 3 stands for either
        /// 50 or 60, and 4 carries no frequency at all.
        /// </summary>
        [Category("Satzdaten")]
        [Description("1 = 50; 2 = 60; 3 = 50 oder 60; 4 = sonstige")]
        public int? NennfrequenzBezogenAufFeldNennBetriebsspannung { get; set; }

        [Category("Satzdaten")]
        [Description("z. B. IP 54 (DIN EN 60529)")]
        public string SchutzartElektrisch { get; set; }

        [Category("Satzdaten")]
        [Description("0 = nein; 1 = ja")]
        public int? AnschlussAnGlt { get; set; }

        [Category("Satzdaten")]
        [Description("> 0")]
        public double? Masse { get; set; }

        [Category("Satzdaten")]
        [Description("1 = auf Putz (AP); 2 = unter Putz (UP)")]
        public int? Spülbetätigung { get; set; }

        [Category("Satzdaten")]
        [Description("1 = manuell; 2 = impulsgesteuert (automatisch); 3 = zeitgesteuert; 4 = keine")]
        public int? ArtDerAuslösungDerSpülbetätigung { get; set; }

        /// <summary>
        /// This single code coexists with the seven PrinzipDerAuslösungDerSpülbetätigung flags
        /// below, which hold one 0/1 value per principle and so allow several at once; the class
        /// does not keep the two forms in step.
        /// </summary>
        [Category("Satzdaten")]
        [Description("1 = mechanisch; 2 = elektronisch (Netz); 3 = elektronisch (Akku, Batterie); 4 = pneumatisch; 5 = hydraulisch; 6 = chemisch (konduktives Prinzip); 7 = ohne")]
        public int? PrinzipDerAuslösungDerSpülbetätigung { get; set; }

        /// <summary>
        /// Likewise, this single code coexists with the eight OrtDerAuslösung flags below, one per
        /// place, and nothing keeps them consistent.
        /// </summary>
        [Category("Satzdaten")]
        [Description("1 = von vorn; 2 = von oben; 3 = von unten; 4 = von vorn/oben; 5 = von der Seite; 6 = am Stütz- und Haltesystem; 7 = Fernbetätigung; 8 = Sonstige (Anmerkung:  nicht mehr verwenden)")]
        public int? OrtDerAuslösung { get; set; }

        /// <summary>
        /// Code 0 here means no monitoring, unlike the 1-based actuation codes above;
        /// HygienespülungsElement keeps its own separate trigger flags.
        /// </summary>
        [Category("Satzdaten")]
        [Description("0 = keine; 1 = Temperatur; 2 = Druck; 3 = Durchfluss; 4 = Zeit/Intervall; 5 = Datum; 6 = Fließgeschwindigkeit; 7 = Sonstige (Anmerkung:  nicht mehr verwenden)")]
        public int? FunktionMonitoring { get; set; }

        [Category("Satzdaten")]
        [Description("0 = nein; 1 = ja;")]
        public int? SchallentkoppelteArmaturenplatte { get; set; }

        [Category("Satzdaten")]
        [Description("0 = nein; 1 = ja")]
        public int? Vandalensicherheit { get; set; }


        /// <summary>
        /// There is one flag per principle code 1 to 7, in the same order as the code list.
        /// </summary>
        [Category("Satzdaten")]
        [Description("0 = nein; 1 = ja")]
        public int? PrinzipDerAuslösungDerSpülbetätigungMechanisch { get; set; }

        [Category("Satzdaten")]
        [Description("0 = nein; 1 = ja")]
        public int? PrinzipDerAuslösungDerSpülbetätigungElektronischNetz { get; set; }

        [Category("Satzdaten")]
        [Description("0 = nein; 1 = ja")]
        public int? PrinzipDerAuslösungDerSpülbetätigungElektronischAkku { get; set; }

        [Category("Satzdaten")]
        [Description("0 = nein; 1 = ja")]
        public int? PrinzipDerAuslösungDerSpülbetätigungPneumatisch { get; set; }

        [Category("Satzdaten")]
        [Description("0 = nein; 1 = ja")]
        public int? PrinzipDerAuslösungDerSpülbetätigungHydraulisch { get; set; }

        [Category("Satzdaten")]
        [Description("0 = nein; 1 = ja")]
        public int? PrinzipDerAuslösungDerSpülbetätigungChemisch { get; set; }

        [Category("Satzdaten")]
        [Description("0 = nein; 1 = ja")]
        public int? PrinzipDerAuslösungDerSpülbetätigungOhne { get; set; }

        /// <summary>
        /// There is one flag per place code 1 to 8, in the same order as the code list.
        /// </summary>
        [Category("Satzdaten")]
        [Description("0 = nein; 1 = ja")]
        public int? OrtDerAuslösungVorn { get; set; }

        [Category("Satzdaten")]
        [Description("0 = nein; 1 = ja")]
        public int? OrtDerAuslösungOben { get; set; }

        [Category("Satzdaten")]
        [Description("0 = nein; 1 = ja")]
        public int? OrtDerAuslösungUnten { get; set; }

        [Category("Satzdaten")]
        [Description("0 = nein; 1 = ja")]
        public int? OrtDerAuslösungVornOben { get; set; }

        [Category("Satzdaten")]
        [Description("0 = nein; 1 = ja")]
        public int? OrtDerAuslösungSeite { get; set; }

        [Category("Satzdaten")]
        [Description("0 = nein; 1 = ja")]
        public int? OrtDerAuslösungStützHaltesystem { get; set; }

        [Category("Satzdaten")]
        [Description("0 = nein; 1 = ja")]
        public int? OrtDerAuslösungFernbetätigung { get; set; }

        [Category("Satzdaten")]
        [Description("0 = nein; 1 = ja")]
        public int? OrtDerAuslösungSonstige { get; set; }

    }
}
