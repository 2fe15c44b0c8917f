/*
 * Models the pump data of a Blatt 40 product as an indexed record whose parsing lives in the base
 * constructor. The properties only hold the field values numbered 3 to 13 by their VdiDisplayName
 * attributes.
 */
using System.ComponentModel;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using Talrovel.VDI3805.Records.RecordLinks;

namespace Talrovel.VDI3805.Blatt40.Records
{
    [VdiRecord(40, "710.09", "Pumpe (710.09)", "700", false)]
    public class Pumpe : Vdi3805RecordIndexed
    {
        #region Constructors

        public Pumpe(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation)
            : base(vdi3805Library, originalData, recordInformation)
        {
        }

        #endregion Constructors
        #region Properties

        [Category("Satzdaten"),
        VdiDisplayName(3, "Pumpentyp Beschreibung")]
        public string PumpentypBeschreibung { get; set; }

        [Category("Satzdaten"),
        VdiDisplayName(4, "Anzahl Pumpen", "Stück")]
        public int? AnzahlPumpen { get; set; }

        [Category("Satzdaten"),
        VdiDisplayName(5, "Nennleistung P1", "kW")]
        public double? NennleistungP1 { get; set; }

        [Category("Satzdaten"),
        VdiDisplayName(6, "Nennleistung P2", "kW")]
        public double? NennleistungP2 { get; set; }

        [Category("Satzdaten"),
        VdiDisplayName(7, "Schutzart Pumpe"),
        Description("z. B. IP 54 (DIN EN 60529) Unbesetzt, falls nicht zutreffend")]
        public string SchutzartPumpe { get; set; }

        [Category("Satzdaten"),
        VdiDisplayName(8, "Schutzklasse"),
        Description("1= Schutzklasse I, 2= Schutzklasse II, 3= Schutzklasse III")]
        public int? Schutzklasse { get; set; }

        [Category("Satzdaten"),
        VdiDisplayName(9, "Temperaturüberwachung"),
        Description("0 = nein, 1 = ja")]
        public int? Temperaturüberwachung { get; set; }

        [Category("Satzdaten"),
        VdiDisplayName(10, "Förderleistung max.", "m3/h")]
        public double? FörderleistungMax { get; set; }

        [Category("Satzdaten"),
        VdiDisplayName(11, "Förderhöhe max.", "m")]
        public double? FörderhöheMax { get; set; }

        [Category("Satzdaten"),
        VdiDisplayName(12, "Drehzahl", "1/min")]
        public double? Drehzahl { get; set; }

        [Category("Satzdaten"),
        VdiDisplayName(13, "Masse (netto)", "kg")]
        public double? Masse { get; set; }

        #endregion Properties
    }
}
