/*
 * Holds one drive-and-control record of VDI 3805 sheet 35. Its attribute tags it with sheet 35,
 * code 710.01 and parent code 700. Its fields are nullable properties grouped as Satzdaten for a
 * property grid. The raw record text goes unchanged to the indexed base record, and the typed
 * parent view resolves to the product element record in this assembly.
 */
using Talrovel.VDI3805.Attributes;
using System.ComponentModel;

namespace Talrovel.VDI3805.Blatt35.Records
{
    [VdiRecord(35, "710.01", "Antriebe und Regelung (710.01)", "700")]
    public class AntriebeUndRegelung : Talrovel.VDI3805.Records.Vdi3805RecordIndexed
    {
        /// <summary>
        /// Passes the library, the raw record text and the record metadata unchanged to the indexed
        /// base record; nothing else is done here.
        /// </summary>
        public AntriebeUndRegelung(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation): base(vdi3805Library, originalData, recordInformation) {} 

        /// <summary>
        /// Hides the base ParentRecord with a typed view; the as cast yields null when the parent
        /// is missing or is not a Produktelementdaten, so callers need a null check.
        /// </summary>
        [Browsable(false)]
        public new Produktelementdaten ParentRecord => base.ParentRecord as Produktelementdaten;

        /// <summary>
        /// Coded field kept as a nullable int rather than an enum, so values outside 0 to 3 are not
        /// rejected here; a property that was never set stays null.
        /// </summary>
        [Category("Satzdaten")]
        [Description("0 = ohne, 1 = elektrisch, 2 = pneumatisch, 3 = hydraulisch")]
        public int? Hilfsenergie { get; set; }

        [Category("Satzdaten")]
        [Description("0 = Keine Regelung, 1 = Führungsregler, 2 = Folgeregler, 3 = Einzelregler, 4 = Festwertregler")]
        public int? KennzifferRegelungsart { get; set; }

        [Category("Satzdaten")]
        [Description("z.B. Trox, Belimo, Sauter")]
        public string Reglerhersteller { get; set; }
       
        [Category("Satzdaten")]
        [Description("z.B. VAV Kompakt")]
        public string Reglertyp { get; set; }
        
        /// <summary>
        /// The four range bounds are percentages of the parent's Nennvolumenstrom, per their
        /// descriptions; with a nominal flow of 1000, the 10 % example gives a lower bound of 100
        /// in the minimal range.
        /// </summary>
        [Category("Satzdaten")]
        [Description("z.B. 10 % vom Nennvolumenstrom")]
        public double? MinimalerVolumenstromImMinimalenRegelbereich { get; set; }

        [Category("Satzdaten")]
        [Description("z.B. 80 % vom Nennvolumenstrom")]
        public double? MaximalerVolumenstromImMinimalenRegelbereich { get; set; }

        [Category("Satzdaten")]
        [Description("z.B. 30 % vom Nennvolumenstrom")]
        public double? MinimalerVolumenstromImMaximalenRegelbereich { get; set; }
        
        [Category("Satzdaten")]
        [Description("z.B. 97 % vom Nennvolumenstrom")]
        public double? MaximalerVolumenstromImMaximalenRegelbereich { get; set; }

        [Category("Satzdaten")]
        public double? ElektrischeLeistungsaufnahmeDerRegelung { get; set; }

        [Category("Satzdaten")]
        [Description("z.B. 24")]
        public double? Betriebsspannung { get; set; }

        [Category("Satzdaten")]
        [Description("AC, DC, UC")]
        public string Stromart { get; set; }

        [Category("Satzdaten")]
        [Description("z.B. 0")]
        public double? MinimaleSteuerspannung { get; set; }

        [Category("Satzdaten")]
        [Description("z.B. 10")]
        public double? MaximaleSteuerspannung { get; set; }

        [Category("Satzdaten")]
        public double? SteuerluftBetriebsdruck { get; set; }
        
        [Category("Satzdaten")]
        public double? SteuerluftLuftverbrauch { get; set; }

        [Category("Satzdaten")]
        public double? StellzeitFür100ProzentStellbereich { get; set; }

        [Category("Satzdaten")]
        public int? AnzahlDerMöglichenFolgeregelungen { get; set; }

        /// <summary>
        /// Yes/no flags are stored as int? holding 0 or 1 instead of bool, so any other number
        /// passes through unchecked.
        /// </summary>
        [Category("Satzdaten")]
        [Description("0 = nein, 1 = ja")]
        public int? Fernüberwachung { get; set; }

        [Category("Satzdaten")]
        [Description("0 = nein, 1 = ja")]
        public int? Busfähig { get; set; }

        [Category("Satzdaten")]
        [Description("z.B. LON")]
        public string Busart { get; set; }

        [Category("Satzdaten")]
        [Description("0 = ohne, 1 = antriebslos auf, 2 = antriebslos zu")]
        public int? Federrücklauffunktion { get; set; }

        [Category("Satzdaten")]
        [Description("z.B. ATEX 2.2")]
        public string Explosionsschutzklasse { get; set; }

        [Category("Satzdaten")]
        [Description("0 = ohne, 1 = Hilfsschalter, 2 = stetig")]
        public int? Stellungsrückmeldungen { get; set; }

        [Category("Satzdaten")]
        [Description("0 = ohne, 1 = dynamisch, 2 = statisch")]
        public int? Transmitter { get; set; }

        /// <summary>
        /// The transmitter range and limits carry no Description, so their units are not stated in
        /// this class.
        /// </summary>
        [Category("Satzdaten")]
        public double? MinimalerMesswertDesTransmitters { get; set; }

        [Category("Satzdaten")]
        public double? MaximalerMesswertDesTransmitters { get; set; }

        [Category("Satzdaten")]
        public double? MaximalerÜberdruckDesTransmitters { get; set; }
        
        [Category("Satzdaten")]
        public double? MaximalerUnterdruckDesTransmitters { get; set; }
    
        [Category("Satzdaten")]
        public double? MaximaleBetriebstemperaturDesTransmitters { get; set; }
        
        [Category("Satzdaten")]
        public double? MinimaleBetriebstemperaturDesTransmitters { get; set; }
        
        [Category("Satzdaten")]
        public double? SchallabstrahlungDerGesamtenRegelkomponenteNachAußen { get; set; }
    }
}
