using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Blatt01;
using Talrovel.VDI3805.Records;
using System.ComponentModel;


namespace Talrovel.VDI3805.Blatt44.Records
{
    /// <summary>
    /// Dataset class for the vdi3805 record '44.700'.
    /// </summary>
    [VdiRecord(44, "700", "WohnungsÜbergabeStation Grunddaten (700)", "110", true, false)]
    public class WohnungsUebergabeStationGrunddaten : Bauteildaten
    {
        /// <summary>
        /// Initializes a new record from the specified string of data. The raw record string must be provided through either the 'rawData' or the 'recordInformation' parameter.
        /// </summary>
        /// <param name="vdi3805Library">The VDI3805 library that is being used to parse the file.</param>
        /// <param name="originalData">A string containing the original raw record data.</param>
        /// <param name="recordInformation">The 'VdiRecordInformation' (which was used to initiate this record) that contains the original raw data.</param>
        public WohnungsUebergabeStationGrunddaten(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation)
            : base(vdi3805Library, originalData, recordInformation)
        {
        }

        #region DatasetValues

        /// <summary>
        /// 'Produktname' spezifiziert den von Herstellern definierten Produktnamen einer Wohnungsübergabestation.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(4, "Produktname", false)]
        public string Produktname { get; set; }

        /// <summary>
        /// 'WahlDerAnbindungPrimär' spezifiziert wie die Wohnungsübergabestation primär hydraulisch angebunden wird (2,3 oder 4 Rohre)
        /// <para>2=2-Leitersystem, 3=3-Leitersystem, 4=4-Leitersystem</para>
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(5, "Wahl der Anbindung (primär)", "-", false)]
        [Description("2=2-Leitersystem, 3=3-Leitersystem, 4=4-Leitersystem")]
        public int? WahlDerAnbindungPrimär { get; set; }

        /// <summary>
        /// 'MaxLeistungHeizungsseitigSekundär' spezifiziert die maximale Heizleistung heizungsseitig bei dedizierter Beladung eines Speichers.
        /// <para>z.B.: Qh100=50kW</para>
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(6, "Max. Leistung heizungsseitig (sekundär)", "kW", false)]
        public double? MaxLeistungHeizungsseitigSekundär { get; set; }

        /// <summary>
        /// 'MaxLeistungTrinkwasserseitig' spezifiziert die maximale Leistung bei dedizierter Nutzung der Trinkwarmwasserfunktion.
        /// <para>z.B.: Qlw=50kW</para>
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(7, "Max. Leistung trinkwasserseitig", "kW", false)]
        public double? MaxLeistungTrinkwasserseitig { get; set; }

        /// <summary>
        /// 'MaximaleBetriebstemperaturHeizungsseitig' spezifiziert die maximale Betriebstemperatur heizungsseitig.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(8, "Maximale Betriebstemperatur (heizungsseitig)", "°C", false)]
        public double? MaximaleBetriebstemperaturHeizungsseitig { get; set; }

        /// <summary>
        /// 'MindestVorlauftemperaturPrimär' spezifiziert die minimale Vorlauftemperatur primär für das Wohnungsübergabestationsmodul.
        /// <para>z.B.: 55°C</para>
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(9, "Mindest-Vorlauftemperatur (primär)", "°C", false)]
        [Description("Zur Warmwasserbereitung von 45°C")]
        public double? MindestVorlauftemperaturPrimär { get; set; }

        /// <summary>
        /// 'MaximaleVorlauftemperaturSekundär' spezifiziert die maximale Vorlauftemperatur sekundär für das Wohnungsübergabestationsmodul.
        /// <para>z.B.: 55°C</para>
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(10, "Maximale Vorlauftemperatur (sekundär)", "°C", false)]
        public double? MaximaleVorlauftemperaturSekundär { get; set; }

        /// <summary>
        /// 'MinimaleTemperaturüberhöhungZurWarmwasserbereitung' spezifiziert die erforderliche Mindestüberhöhung über die Solltrinkwarmwassertemperatur.
        /// <para>z.B.: 15K (VL 60°C zu PWH 45°C)</para>
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(11, "Minimale Temperaturüberhöhung zur Warmwasserbereitung", "K", false)]
        [Description("Z.B.: 15K (VL 60°C zu PWH 45°C)")]
        public double? MinimaleTemperaturüberhöhungZurWarmwasserbereitung { get; set; }

        /// <summary>
        /// 'MinimalEinstellbareTrinkwarmwassertemperatur' spezifiziert die einstellbare bzw. festgelegte Trinkwarmwasserbereitungstemperatur.
        /// <para>z.B.: 40</para>
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(12, "Minimal einstellbare Trinkwarmwassertemperatur", "°C", false)]
        [Description("Z.B.: 40")]
        public double? MinimalEinstellbareTrinkwarmwassertemperatur { get; set; }

        /// <summary>
        /// 'MaximalEinstellbareTrinkwarmwassertemperatur' spezifiziert die maximale Trinkwarmwassertemperatur.
        /// <para>z.B.: 60</para>
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(13, "Maximal einstellbare Trinkwarmwassertemperatur", "°C", false)]
        [Description("Z.B.: 60")]
        public double? MaximalEinstellbareTrinkwarmwassertemperatur { get; set; }

        /// <summary>
        /// 'MaximaleEntnahmeTrinkwarmwasser' spezifiziert den maximale Entnahmeparameter für Trinkwarmwasser.
        /// <para>z.B.: 12l/min</para>
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(14, "Max. Entnahme / Durchfluss (Trinkwarmwasser)", "l/min", false)]
        [Description("Z.B.: 12")]
        public double MaximaleEntnahmeTrinkwarmwasser { get; set; }

        /// <summary>
        /// 'MaximalerBetriebsüberdruckHeizungsseitig' spezifiziert den maximalen Betriebsüberdruck heizungsseitig.
        /// <para>z.B.: 10bar</para>
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(15, "Maximaler Betriebsüberdruck heizungsseitig", "bar", false)]
        [Description("Z.B.: 10")]
        public double? MaximalerBetriebsüberdruckHeizungsseitig { get; set; }

        /// <summary>
        /// 'MaximalerBetriebsüberdruckTrinkwasserseitig' spezifiziert den maximalen Betriebsüberdruck trinkwasserseitig.
        /// <para>z.B.: 10bar</para>
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(16, "Maximaler Betriebsüberdruck trinkwasserseitig", "bar", false)]
        [Description("Z.B.: 10")]
        public double? MaximalerBetriebsüberdruckTrinkwasserseitig { get; set; }

        /// <summary>
        /// 'MinimalerFließdruckTrinkwasserKalt' spezifiziert den minimal erforderlichen Fließdruck Trinkwasser kalt.
        /// <para>z.B.: 2,5bar</para>
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(17, "Minimaler Fließdruck Trinkwasser kalt", "bar", false)]
        [Description("Z.B.: 2,5")]
        public double? MinimalerFließdruckTrinkwasserKalt { get; set; }

        /// <summary>
        /// 'WasserinhaltTrinkwasserseitig' spezifiziert das Wasservolumen der Wohnungsübergabestation.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(18, "Wasserinhalt trinkwasserseitig", "l", false)]
        [Description("Der Wohnungsübergabestation")]
        public double? WasserinhaltTrinkwasserseitig { get; set; }

        /// <summary>
        /// 'WasserinhaltHeizungsseitig' spezifiziert das Wasservolumen der Wohnungsübergabestation.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(19, "Wasserinhalt heizungsseitig", "l", false)]
        [Description("Der Wohnungsübergabestation")]
        public double? WasserinhaltHeizungsseitig { get; set; }

        /// <summary>
        /// 'ElektrischerAnschluss' spezifiziert ob ein elektrischer Anschluss bei der Wohnungsübergabestation / Anschlusseinheit zu berücksichtigen ist: 0=nein; 1=ja
        /// <para>0=nein, 1=ja</para>
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(20, "Elektrischer Anschluss", false)]
        [Description("0=nein, 1=ja")]
        public int? ElektrischerAnschluss { get; set; }

        /// <summary>
        /// 'Betriebsspannung' spezifiziert die Nenn-/ Betriebsspannung für Wohnungsübergabestation / Anschlusseinheit
        /// <para>Z.B. 24, 110, 230, 240</para>
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(21, "Nenn-/ Betriebsspannung für Wohnungsübergabestation / Anschlusseinheit", "V", false)]
        [Description("Z.B. 24, 110, 230, 240")]
        public double? Betriebsspannung { get; set; }

        /// <summary>
        /// 'ArtDerBetriebsspannung' spezifiziert die Art der Nenn-/ Betriebsspannung: 1= Wechselspannung (AC), 2 = Gleichspannung(DC), 3 = Mischspannung(AC / DC)
        /// <para>1= Wechselspannung (AC), 2 = Gleichspannung(DC), 3 = Mischspannung(AC / DC)</para>
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(22, "Art der Nenn-/ Betriebsspannung", "-", false)]
        [Description("1= Wechselspannung (AC), 2 = Gleichspannung(DC), 3 = Mischspannung(AC / DC)")]
        public int? ArtDerBetriebsspannung { get; set; }

        /// <summary>
        /// 'MinBetriebsspannung' spezifiziert die Min. Betriebsspannung in V (Untere Funktionsgrenze)
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(23, "Min. Betriebsspannung", "V", false)]
        [Description("Untere Funktionsgrenze")]
        public double? MinBetriebsspannung { get; set; }

        /// <summary>
        /// 'MaxBetriebsspannung' spezifiziert die Max. Betriebsspannung in V (Obere Funktionsgrenze)
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(24, "Max. Betriebsspannung", "V", false)]
        [Description("Obere Funktionsgrenze")]
        public double? MaxBetriebsspannung { get; set; }

        /// <summary>
        /// 'NennFrequenz' spezifiziert die Nennfrequenz (nach DIN IEC 38) bezogen auf Feld Nenn-/ Betriebsspannung: 1=50, 2=60, 3=50/60, 4=sonstige
        /// <para>1= 50, 2 = 60, 3 = 50 / 60, 4 = sonstige</para>
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(25, "Nennfrequenz (nach DIN IEC 38) bezogen auf Feld Nenn -/ Betriebsspannung", "Hz", false)]
        [Description("1= 50, 2 = 60, 3 = 50 / 60, 4 = sonstige")]
        public int? NennFrequenz { get; set; }

        /// <summary>
        /// 'SchutzartElektrisch' spezifiziert Schutzart elektrisch
        /// <para>1= 50, 2 = 60, 3 = 50 / 60, 4 = sonstige</para>
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(26, "Schutzart Elektrisch", false)]
        [Description("1= 50, 2 = 60, 3 = 50 / 60, 4 = sonstige")]
        public string SchutzartElektrisch { get; set; }

        #endregion

        public override string ToString()
        {
            if (!string.IsNullOrEmpty(Produktname))
            {
                return Produktname;
            }
            return base.ToString();
        }
    }
}
