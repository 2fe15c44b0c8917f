/*
 * Holds the warning device data of a Blatt 40 product as an indexed record, built entirely by the
 * base constructor. Most of its properties are coded integers whose meanings are listed in each
 * Description attribute.
 */
using System.ComponentModel;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using Talrovel.VDI3805.Records.RecordLinks;

namespace Talrovel.VDI3805.Blatt40.Records
{
    [VdiRecord(40, "710.08", "Warneinrichtung (710.08)", "700", false)]
    public class Warneinrichtung : Vdi3805RecordIndexed
    {
        #region Constructors

        public Warneinrichtung(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation)
            : base(vdi3805Library, originalData, recordInformation)
        {
        }

        #endregion Constructors
        #region Properties

        [Category("Satzdaten"),
        VdiDisplayName(3, "Funktion der Warneinrichtung"),
        Description("0 = keine, 1 = Schichtdicke, 2 = Flüssigkeitsniveau im Abscheider, 3 = Füllhöhe Schlamm, 4 = Schichtdicke und Flüssigkeitsniveau, 5 = Schichtdicke und Füllhöhe Schlamm, 6 = Schichtdicke, Flüssigkeitsniveau und Füllhöhe Schlamm, 7 = Temperaturmessung, 99 = sonstiges")]
        public int? FunktionDerWarneinrichtung { get; set; }

        [Category("Satzdaten"),
        VdiDisplayName(4, "Beschreibung Funktion der Warneinrichtung"),
        Description("Wenn lfd. Nr. 3 = 99")]
        public string BeschreibungFunktionDerWarneinrichtung { get; set; }

        [Category("Satzdaten"),
        VdiDisplayName(5, "Ausstattung der Warneinrichtung"),
        Description("1 = akustischer Signalton, 2 = optische Meldung, 3 = Potenzialfreier Ausgang, 4 = integriertes Funkmodul, 5 = USB-Schnittstelle, 6 = Funkschnittstelle, Unbesetzt, falls nicht zutreffend")]
        public int? AusstattungDerWarneinrichtung { get; set; }

        [Category("Satzdaten"),
        VdiDisplayName(6, "Logbuchfunktion"),
        Description("0 = nein, 1 = ja, 2 = optional")]
        public int? Logbuchfunktion { get; set; }

        [Category("Satzdaten"),
        VdiDisplayName(7, "Selbstdiagnosesystem"),
        Description("0 = nein, 1 = ja")]
        public int? Selbstdiagnosesystem { get; set; }

        [Category("Satzdaten"),
        VdiDisplayName(8, "Displayanzeige"),
        Description("0 = nein, 1 = ja")]
        public int? Displayanzeige { get; set; }

        [Category("Satzdaten"),
        VdiDisplayName(9, "Netzunabhängiger Betrieb zur Überbrückung von kurzzeitigen Netzausfällen möglich"),
        Description("0 = nein, 1 = ja")]
        public int? NetzunabhängigerBetriebZurÜberbrückungVonKurzzeitigenNetzausfällenMöglich { get; set; }

        #endregion Properties
    }
}
