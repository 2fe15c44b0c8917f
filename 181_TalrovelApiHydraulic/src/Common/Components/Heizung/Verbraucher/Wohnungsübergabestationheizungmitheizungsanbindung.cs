namespace Talrovel.Api.Hydraulic.Common.Components.Heizung.Verbraucher
{
    using Talrovel.Api.Hydraulic.Cad;
    using Talrovel.Api.Hydraulic.Common.Components.Allgemein;
    using Talrovel.Api.Hydraulic.Common.ComponentData;
    using Talrovel.Api.Hydraulic.Identifiers;
    using System;
    using System.ComponentModel;

    /// <summary>
    /// Entspricht einer Wohnungsübergabestationsheizung mit Heizungsanbindung.
    /// </summary>
    [Serializable]
    [DisplayName("Wohnungsübergabestation (Heizung) mit Heizungsanbindung")]
    public sealed class Wohnungsübergabestationheizungmitheizungsanbindung : Allgemein.Component
    {
        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="Wohnungsübergabestationheizungmitheizungsanbindung"/> Klasse.
        /// </summary>
        /// <param name="druckverlust">Druckverlust in Landes-Einheit.</param>
        /// <param name="gesamtfließweglänge">Fließweglänge gesamt in Meter.</param>
        /// <param name="heizleistung">Heizleistung.</param>
        /// <param name="inhalt">Inhalt.</param>
        /// <param name="leistung">Leistung.</param>
        /// <param name="massenstrom">Massenstrom.</param>
        /// <param name="pwhleistunginwatt">PWH-Leistung in Watt.</param>
        /// <param name="pwhtemperatur">PWH-Temperatur.</param>
        /// <param name="rücklauffließweglänge">Fließweglänge Rücklauf in Meter.</param>
        /// <param name="rücklauftemperatur">Rücklauftemperatur.</param>
        /// <param name="spitzendurchlussinltrpros">Spitzendurchfluss in Liter pro Sekunde.</param>
        /// <param name="vorlauffließweglänge">Fließweglänge Vorlauf in Meter.</param>
        /// <param name="vorlauftemperatur">Vorlauftemperatur.</param>
        /// <param name="twerücklauftemperatur">Rücklauftemperatur TWE.</param>
        /// <param name="kvWert">Kv-Wert in Landes-Einheit.</param>
        /// <param name="artikelnummer">Artikelnummer.</param>
        /// <param name="ausgelegterartikel">Ausgelegter Artikel.</param>
        /// <param name="bauteilhandle">CAD handle.</param>
        /// <param name="bauteilid">Bauteil Id.</param>
        /// <param name="bauteilklasse">Kassenschlüssel.</param>
        /// <param name="bauteilsymbol">Objekttyp.</param>
        /// <param name="hersteller">Hersteller Id.</param>
        /// <param name="kurztext1">Kurztext 1.</param>
        /// <param name="kurztext2">Kurztext 2.</param>
        /// <param name="nennweite">Nennweite.</param>
        /// <param name="produktlink">Produktseite.</param>
        /// <param name="ortsKennzeichnungsSystem">Ortsbezeichnung.</param>
        public Wohnungsübergabestationheizungmitheizungsanbindung(double druckverlust, double gesamtfließweglänge, double heizleistung, double inhalt, double leistung, double massenstrom, double pwhleistunginwatt, double pwhtemperatur, double rücklauffließweglänge, double rücklauftemperatur, double spitzendurchlussinltrpros, double vorlauffließweglänge, double vorlauftemperatur, double twerücklauftemperatur, double kvWert, ArticleNumber artikelnummer, string ausgelegterartikel, CadHandle bauteilhandle, string bauteilid, string bauteilklasse, string bauteilsymbol, ManufacturerId hersteller, string kurztext1, string kurztext2, int nennweite, string produktlink, string ortsKennzeichnungsSystem)
            : base(ausgelegterartikel, artikelnummer, bauteilhandle, bauteilklasse, bauteilsymbol, hersteller, kurztext1, kurztext2, bauteilid, produktlink, nennweite, ortsKennzeichnungsSystem)
        {
            this.Druckverlust = druckverlust;
            this.GesamtFließwegLänge = gesamtfließweglänge;
            this.Heizleistung = heizleistung;
            this.Inhalt = inhalt;
            this.Leistung = leistung;
            this.Massenstrom = massenstrom;
            this.PwhLeistungInWatt = pwhleistunginwatt;
            this.PwhTemperatur = pwhtemperatur;
            this.RücklaufFließwegLänge = rücklauffließweglänge;
            this.RücklaufTemperatur = rücklauftemperatur;
            this.SpitzendurchlussInLtrProS = spitzendurchlussinltrpros;
            this.VorlaufFließwegLänge = vorlauffließweglänge;
            this.VorlaufTemperatur = vorlauftemperatur;
            this.TweRücklaufTemperatur = twerücklauftemperatur;
            this.KvWert = kvWert;
        }

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="Wohnungsübergabestationheizungmitheizungsanbindung"/> Klasse.
        /// </summary>
        /// <param name="componentdata">Common component data.</param>
        /// <param name="gesamtfließweglänge">Fließweglänge gesamt in Meter.</param>
        /// <param name="rücklauffließweglänge">Fließweglänge Rücklauf in Meter.</param>
        /// <param name="vorlauffließweglänge">Fließweglänge Vorlauf in Meter.</param>
        /// <param name="heizleistung">Heizleistung.</param>
        /// <param name="inhalt">Inhalt.</param>
        /// <param name="leistung">Leistung.</param>
        /// <param name="massenstrom">Massenstrom.</param>
        /// <param name="vorlauftemperatur">Vorlauftemperatur.</param>
        /// <param name="twerücklauftemperatur">Rücklauftemperatur TWE.</param>
        /// <param name="kvWert">Kv-Wert in Landes-Einheit.</param>
        /// <param name="druckverlust">Druckverlust in Landes-Einheit.</param>
        /// <param name="rücklauftemperatur">Rücklauftemperatur.</param>
        /// <param name="pwhtemperatur">PWH-Temperatur.</param>
        /// <param name="spitzendurchlussinltrpros">Spitzendurchfluss in Liter pro Sekunde.</param>
        /// <param name="pwhleistunginwatt">PWH-Leistung in Watt.</param>
        public Wohnungsübergabestationheizungmitheizungsanbindung(
            ComponentData componentdata,
            double gesamtfließweglänge,
            double rücklauffließweglänge,
            double vorlauffließweglänge,
            double heizleistung,
            double inhalt,
            double leistung,
            double massenstrom,
            double vorlauftemperatur,
            double twerücklauftemperatur,
            double kvWert,
            double druckverlust,
            double rücklauftemperatur,
            double pwhtemperatur,
            double spitzendurchlussinltrpros,
            double pwhleistunginwatt)
            : base(componentdata)
        {
            this.GesamtFließwegLänge = gesamtfließweglänge;
            this.RücklaufFließwegLänge = rücklauffließweglänge;
            this.VorlaufFließwegLänge = vorlauffließweglänge;
            this.Heizleistung = heizleistung;
            this.Inhalt = inhalt;
            this.Leistung = leistung;
            this.Massenstrom = massenstrom;
            this.VorlaufTemperatur = vorlauftemperatur;
            this.TweRücklaufTemperatur = twerücklauftemperatur;
            this.KvWert = kvWert;
            this.Druckverlust = druckverlust;
            this.RücklaufTemperatur = rücklauftemperatur;
            this.PwhTemperatur = pwhtemperatur;
            this.SpitzendurchlussInLtrProS = spitzendurchlussinltrpros;
            this.PwhLeistungInWatt = pwhleistunginwatt;
        }

        /// <summary>
        /// Gets den Druckverlust in hPa.
        /// </summary>
        [ValueDescription("Druckverlust", Unit = "hPa", ValueFormat = "F0")]
        public double Druckverlust { get; }

        /// <summary>
        /// Gets die Gesamt-Fließweglänge in Meter.
        /// </summary>
        [ValueDescription("Fließweglänge Gesamt", Unit = "m", ValueFormat = "F2")]
        public double GesamtFließwegLänge { get; }

        /// <summary>
        /// Gets die Heizleistung in KW.
        /// </summary>
        [ValueDescription("Heizleistung", Unit = "KW", ValueFormat = "F0")]
        public double Heizleistung { get; }

        /// <summary>
        /// Gets den Inhalt in Liter.
        /// </summary>
        [ValueDescription("Inhalt", Unit = "l", ValueFormat = "F1")]
        public double Inhalt { get; }

        /// <summary>
        /// Gets die Leistung in KW.
        /// </summary>
        [ValueDescription("Leistung", Unit = "KW", ValueFormat = "F0")]
        public double Leistung { get; }

        /// <summary>
        /// Gets den Massenstrom in kg/h.
        /// </summary>
        [ValueDescription("Massenstrom", Unit = "kg/h", ValueFormat = "F1")]
        public double Massenstrom { get; }

        /// <summary>
        /// Gets die PWH-Leistung in Watt.
        /// </summary>
        [ValueDescription("TWE-Leistung", Unit = "W", ValueFormat = "F0")]
        public double PwhLeistungInWatt { get; }

        /// <summary>
        /// Gets die PWH-Temperatur.
        /// </summary>
        [ValueDescription("PWH-Temperatur", Unit = "°C", ValueFormat = "F1")]
        public double PwhTemperatur { get; }

        /// <summary>
        /// Gets die Rücklauf-Fließweglänge in Meter.
        /// </summary>
        [ValueDescription("Fließweglänge Rücklauf", Unit = "m", ValueFormat = "F2")]
        public double RücklaufFließwegLänge { get; }

        /// <summary>
        /// Gets die Rücklauftemperatur.
        /// </summary>
        [ValueDescription("Rücklauftemperatur", Unit = "°C", ValueFormat = "F1")]
        public double RücklaufTemperatur { get; }

        /// <summary>
        /// Gets den Spitzendurchfluss in Liter pro Sekunde.
        /// </summary>
        [ValueDescription("Spitzendurchfluss", Unit = "l/s", ValueFormat = "F2")]
        public double SpitzendurchlussInLtrProS { get; }

        /// <summary>
        /// Gets die Vorlauf-Fließweglänge in Meter.
        /// </summary>
        [ValueDescription("Fließweglänge Vorlauf", Unit = "m", ValueFormat = "F2")]
        public double VorlaufFließwegLänge { get; }

        /// <summary>
        /// Gets die Vorlauftemperatur.
        /// </summary>
        [ValueDescription("Vorlauftemperatur", Unit = "°C")]
        public double VorlaufTemperatur { get; }

        /// <summary>
        /// Gets die Rücklauftemperatur TWE.
        /// </summary>
        [ValueDescription("Rücklauftemperatur TWE", Unit = "°C", ValueFormat = "F1")]
        public double TweRücklaufTemperatur { get; }

        /// <summary>
        /// Gets den Kv-Wert in m³/h.
        /// </summary>
        [ValueDescription("Kv-Wert", Unit = "m³/h", ValueFormat = "F2")]
        public double KvWert { get; }
    }
}
