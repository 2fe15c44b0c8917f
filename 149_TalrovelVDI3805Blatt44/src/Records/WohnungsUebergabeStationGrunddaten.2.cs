namespace Talrovel.VDI3805.Blatt44.Records
{
    using System;
    using System.ComponentModel;
    using Attributes;
    using Talrovel.VDI3805.Blatt01;

    [VdiRecord(44, "700", "WohnungsÜbergabeStation Grunddaten (700)", "110", true, false)]
    public class WohnungsUebergabeStationGrunddaten : Bauteildaten
    {
        /// <summary>
        /// Griff 4
        /// Hier ist der Herstellername einzutragen bzw. ein Baukastenkürzel bei kundenindividuellem Aufbau.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(4, "Produktname", false)]
        public string Produktname { get; set; }


        /// <summary>
        /// Griff 5
        /// Wahl der Anbindung (primär)
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(5, "Wahl der Anbindung (primär)", "-")]
        [Description("2=2-Leitersystem, 3=3-Leitersystem, 4=4-Leitersystem")]
        public int? WahlDerAnbindungPrimär { get; set; }


        /// <summary>
        /// Griff 6
        /// Max. Leistung heizungsseitig (sekundär) Angabe der maximalen Leistung des Wärmeerzeugers
        /// heizungsseitig des WOT
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(6, "Max. Leistung heizungsseitig (sekundär)", "kW")]
        public double? MaxLeistungHeizungsseitigSekundär { get; set; }


        /// <summary>
        /// Griff 7
        /// Max. Leistung trinkwasserseitig Angabe der maximalen Leistung des Wärmetauschers
        /// trinkwasserseitig des WOT zur Versorgung der Zapfstellen
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(7, "Max. Leistung trinkwasserseitig", "kW")]
        public double? MaxLeistungTrinkwasserseitig { get; set; }


        /// <summary>
        /// Griff 8
        /// Maximale Betriebstemperatur (heizungsseitig)
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(8, "Maximale Betriebstemperatur (heizungsseitig)", "°C")]
        public double? MaximaleBetriebstemperaturHeizungsseitig { get; set; }


        /// <summary>
        /// Griff 9
        /// Mindest-Vorlauftemperatur (primär)
        /// Zur Warmwasserbereitung von 45°C
        /// </summary>
        [Category("Satzdaten")]
        [Description("Zur Warmwasserbereitung von 45°C")]
        [VdiDisplayName(9, "Mindest-Vorlauftemperatur (primär)", "°C")]
        public double? MindestVorlauftemperaturPrimär { get; set; }


        /// <summary>
        /// Griff 10
        /// Angabe der maximalen Vorlauftemperatur (sekundär)
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(10, "Maximale Vorlauftemperatur (sekundär)", "°C")]
        public double? MaximaleVorlauftemperaturSekundär { get; set; }


        /// <summary>
        /// Griff 11
        /// Angabe der minimalen Temperaturüberhöhung zur Warmwasserbereitung.
        /// Z.B.: 15K (VL 60°C zu PWH 45°C)
        /// </summary>
        [Category("Satzdaten")]
        [Description("Z.B.: 15K (VL 60°C zu PWH 45°C)")]
        [VdiDisplayName(11, "Minimale Temperaturüberhöhung zur Warmwasserbereitung", "K")]
        public double? MinimaleTemperaturüberhöhungZurWarmwasserbereitung { get; set; }


        /// <summary>
        /// Griff 12
        /// Angabe der minimal einstellbaren Trinkwarmwassertemperatur
        /// Z.B.: 40
        /// </summary>
        [Category("Satzdaten")]
        [Description("Z.B.: 40")]
        [VdiDisplayName(12, "Minimal einstellbare Trinkwarmwassertemperatur", "°C")]
        public double? MinimalEinstellbareTrinkwarmwassertemperatur { get; set; }


        /// <summary>
        /// Griff 13
        /// Angabe der maximal einstellbaren Trinkwarmwassertemperatur
        /// Z.B.: 60
        /// </summary>
        [Category("Satzdaten")]
        [Description("Z.B.: 60")]
        [VdiDisplayName(13, "Maximal einstellbare Trinkwarmwassertemperatur", "°C")]
        public double? MaximalEinstellbareTrinkwarmwassertemperatur { get; set; }


        /// <summary>
        /// Griff 14
        /// Angabe des maximalen Warmwasserbedarfs im VDI-Durchflussdiagramm (max.
        /// Entnahme/Durchfluss)
        /// Z.B.: 12
        /// </summary>
        [Category("Satzdaten")]
        [Description("Z.B.: 12")]
        [VdiDisplayName(14, "Max. Entnahme / Durchfluss (Trinkwarmwasser)", "l/min")]
        public double MaximaleEntnahmeTrinkwarmwasser { get; set; }


        /// <summary>
        /// Griff 15
        /// Angabe des maximalen Betriebsüberdruckes heizungsseitig
        /// Z.B.: 10
        /// </summary>
        [Category("Satzdaten")]
        [Description("Z.B.: 10")]
        [VdiDisplayName(15, "Maximaler Betriebsüberdruck heizungsseitig", "bar")]
        public double? MaximalerBetriebsüberdruckHeizungsseitig { get; set; }


        /// <summary>
        /// Griff 16
        /// Angabe des maximalen Betriebsüberdruckes trinkwasserseitig
        /// Z.B.: 10
        /// </summary>
        [Category("Satzdaten")]
        [Description("Z.B.: 10")]
        [VdiDisplayName(16, "Maximaler Betriebsüberdruck trinkwasserseitig", "bar")]
        public double? MaximalerBetriebsüberdruckTrinkwasserseitig { get; set; }


        /// <summary>
        /// Griff 17
        /// Angabe des minimalen Fließdruckes trinkwasserseitig
        /// Z.B.: 2,5
        /// </summary>
        [Category("Satzdaten")]
        [Description("Z.B.: 2,5")]
        [VdiDisplayName(17, "Minimaler Fließdruck Trinkwasser kalt", "bar")]
        public double? MinimalerFließdruckTrinkwasserKalt { get; set; }


        /// <summary>
        /// Griff 18
        /// Wasserinhalt trinkwasserseitig
        /// Angabe des Wasserinhaltes der Wohnungsübergabestation
        /// </summary>
        [Category("Satzdaten")]
        [Description("Der Wohnungsübergabestation")]
        [VdiDisplayName(18, "Wasserinhalt trinkwasserseitig", "l")]
        public double? WasserinhaltTrinkwasserseitig { get; set; }


        /// <summary>
        /// Griff 19
        /// Angabe des Wasserinhaltes der Wohnungsübergabestation
        /// </summary>
        [Category("Satzdaten")]
        [Description("Der Wohnungsübergabestation")]
        [VdiDisplayName(19, "Wasserinhalt heizungsseitig", "l")]
        public double? WasserinhaltHeizungsseitig { get; set; }


        /// <summary>
        /// Griff 20
        /// Anschlusspunkt:
        /// 0=nein,
        /// 1=ja.
        /// </summary>
        [Category("Satzdaten")]
        [Description("0=nein, 1=ja")]
        [VdiDisplayName(20, "Elektrischer Anschluss")]
        public int? ElektrischerAnschluss { get; set; }


        /// <summary>
        /// Griff 21
        /// Nenn-/ Betriebsspannung für Wohnungsübergabestation / Anschlusseinheit [V]
        /// Z.B.: 24, 110, 230, 240
        /// </summary>
        [Category("Satzdaten")]
        [Description("Z.B. 24, 110, 230, 240")]
        [VdiDisplayName(21, "Nenn-/ Betriebsspannung für Wohnungsübergabestation / Anschlusseinheit", "V")]
        public double? Betriebsspannung { get; set; }


        /// <summary>
        /// Griff 22
        /// Art der Nenn-/ Betriebsspannung
        /// 1 = Wechselspannung (AC),
        /// 2 = Gleichspannung(DC),
        /// 3= Mischspannung(AC / DC)
        /// Z.B.: 1
        /// </summary>
        [Category("Satzdaten")]
        [Description("1= Wechselspannung (AC), 2 = Gleichspannung(DC), 3 = Mischspannung(AC / DC)")]
        [VdiDisplayName(22, "Art der Nenn-/ Betriebsspannung", "-")]
        public int? ArtDerBetriebsspannung { get; set; }


        /// <summary>
        /// Griff 23
        /// Min. Betriebsspannung
        /// Z.B.: 22,8 [V]
        /// Besonderheiten Untere Funktionsgrenze
        /// </summary>
        [Category("Satzdaten")]
        [Description("Untere Funktionsgrenze")]
        [VdiDisplayName(23, "Min. Betriebsspannung", "V")]
        public double? MinBetriebsspannung { get; set; }


        /// <summary>
        /// Griff 24
        /// Max. Betriebsspannung
        /// Z.B.: 241,2 [V]
        /// Besonderheiten Obere Funktionsgrenze
        /// </summary>
        [Category("Satzdaten")]
        [Description("Obere Funktionsgrenze")]
        [VdiDisplayName(24, "Max. Betriebsspannung", "V")]
        public double? MaxBetriebsspannung { get; set; }


        /// <summary>
        /// Griff 25
        /// Nennfrequenz (nach DIN IEC 38) bezogen auf Feld Nenn -/ Betriebsspannung
        /// 1= 50, 2 = 60, 3 = 50 / 60, 4 = sonstige
        /// Z.B.: 4
        /// </summary>
        [Category("Satzdaten")]
        [Description("1= 50, 2 = 60, 3 = 50 / 60, 4 = sonstige")]
        [VdiDisplayName(25, "Nennfrequenz (nach DIN IEC 38) bezogen auf Feld Nenn -/ Betriebsspannung", "Hz")]
        public int? NennFrequenz { get; set; }


        /// <summary>
        /// Griff 26
        /// Schutzart Elektrisch
        /// Z.B.: IP 56
        /// </summary>
        [Category("Satzdaten")]
        [Description("1= 50, 2 = 60, 3 = 50 / 60, 4 = sonstige")]
        [VdiDisplayName(26, "Schutzart Elektrisch")]
        public string SchutzartElektrisch { get; set; }

        public override string ToString()
        {
            return "WohnungsübergabeStation Grunddaten"
                    + "\n" + "Produktname: " + (Produktname ?? String.Empty)
                    + "\n" + "Wahl Anbindung (primär): " + (WahlDerAnbindungPrimär != null ? WahlDerAnbindungPrimär.ToString() : String.Empty)
                    + "\n" + "Max Leistung heizungsseitig sekundär: " + (MaxLeistungHeizungsseitigSekundär != null ? MaxLeistungHeizungsseitigSekundär.ToString() : String.Empty)
                    + "\n" + "Max Leistung trinkwasserseitig: " + (MaxLeistungTrinkwasserseitig != null ? MaxLeistungTrinkwasserseitig.ToString() : String.Empty)
                    + "\n" + "Max Betriebstemperatur heizungsseitig: " + (MaximaleBetriebstemperaturHeizungsseitig != null ? MaximaleBetriebstemperaturHeizungsseitig.ToString() : String.Empty)
                    + "\n" + "Mindest-Vorlauftemperatur primaer: " + (MindestVorlauftemperaturPrimär != null ? MindestVorlauftemperaturPrimär.ToString() : String.Empty)
                    + "\n" + "Max.Vorlauftemperatur sekundär: " + (MaximaleVorlauftemperaturSekundär != null ? MaximaleVorlauftemperaturSekundär.ToString() : String.Empty)
                    + "\n" + "Miniaml Temperaturüberhöhung zur Warmwasserbereitung: " +
                    (MinimaleTemperaturüberhöhungZurWarmwasserbereitung != null ? MinimaleTemperaturüberhöhungZurWarmwasserbereitung.ToString() : String.Empty)
                    + "\n" + "Min einstellbare Trinkwarmwassertemperatur: " + (MinimalEinstellbareTrinkwarmwassertemperatur != null ? MinimalEinstellbareTrinkwarmwassertemperatur.ToString() : String.Empty)
                    + "\n" + "Max einstellbare Trinkwarmwassertemperatur: " + (MaximalEinstellbareTrinkwarmwassertemperatur != null ? MaximalEinstellbareTrinkwarmwassertemperatur.ToString() : String.Empty)
                    + "\n" + "Max Entnahme/Durchfluss Trinkwasserwarm: " + MaximaleEntnahmeTrinkwarmwasser
                    + "\n" + "Max Betriebsüberdruck heizungsseitig: " + (MaximalerBetriebsüberdruckHeizungsseitig != null ? MaximalerBetriebsüberdruckHeizungsseitig.ToString() : String.Empty)
                    + "\n" + "Max  Betriebsüberdruck trinkwasserseitig: " + (MaximalerBetriebsüberdruckTrinkwasserseitig != null ? MaximalerBetriebsüberdruckTrinkwasserseitig.ToString() : String.Empty)
                    + "\n" + "Min Fliessdruck Trinkwasser kalt: " + (MinimalerFließdruckTrinkwasserKalt != null ? MinimalerFließdruckTrinkwasserKalt.ToString() : String.Empty)
                    + "\n" + "Wasserinhalt trinkwasserseitig: " + (WasserinhaltTrinkwasserseitig != null ? WasserinhaltTrinkwasserseitig.ToString() : String.Empty)
                    + "\n" + "Wasserinhalt heizungsseitig : " + (WasserinhaltHeizungsseitig != null ? WasserinhaltHeizungsseitig.ToString() : String.Empty)
                    + "\n" + "Elektrischer Anschluss: " + (ElektrischerAnschluss != null ? ElektrischerAnschluss.ToString() : String.Empty)
                    + "\n" + "Nenn-/Betriebsspannung: " + (Betriebsspannung != null ? Betriebsspannung.ToString() : String.Empty)
                    + "\n" + "Art der Nenn-/Betriebsspannung: " + (ArtDerBetriebsspannung != null ? ArtDerBetriebsspannung.ToString() : String.Empty)
                    + "\n" + "Min Betriebsspannung: " + (MinBetriebsspannung != null ? MinBetriebsspannung.ToString() : String.Empty)
                    + "\n" + "Max Betriebsspannung: " + (MaxBetriebsspannung != null ? MaxBetriebsspannung.ToString() : String.Empty)
                    + "\n" + "Nennfrequenz: " + (NennFrequenz != null ? NennFrequenz.ToString() : String.Empty)
                    + "\n" + "Schutzart Elektrisch: " + (SchutzartElektrisch ?? String.Empty);
        }
    }
}
