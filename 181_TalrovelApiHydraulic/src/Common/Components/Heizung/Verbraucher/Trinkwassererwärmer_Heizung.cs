namespace Talrovel.Api.Hydraulic.Common.Components.Heizung.Verbraucher
{
    using Talrovel.Api.Hydraulic.Cad;
    using Talrovel.Api.Hydraulic.Common.Components.Allgemein;
    using Talrovel.Api.Hydraulic.Common.ComponentData;
    using Talrovel.Api.Hydraulic.Identifiers;
    using System;
    using System.ComponentModel;

    /// <summary>
    /// Entspricht einem Trinkwassererwärmer.
    /// </summary>
    [Serializable]
    [DisplayName("Trinkwassererwärmer (Heizung)")]
    public sealed class Trinkwassererwärmerheizung : Allgemein.Component
    {
        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="Trinkwassererwärmerheizung"/> Klasse.
        /// </summary>
        /// <param name="druckverlust">Druckverlust.</param>
        /// <param name="gesamtfließweglänge">Gesamt-Fließweglänge.</param>
        /// <param name="inhalt">Inhalt.</param>
        /// <param name="isvorrangschaltung">Ob es eine Vorrangschaltung ist.</param>
        /// <param name="leistung">Leistung.</param>
        /// <param name="massenstrom">Massenstrom.</param>
        /// <param name="pwhtemperatur">PWH-Temperatur.</param>
        /// <param name="rücklauffließweglänge">Rücklauf-Fließweglänge.</param>
        /// <param name="rücklauftemperatur">Rücklauftemperatur.</param>
        /// <param name="vorlauffließweglänge">Vorlauf-Fließweglänge.</param>
        /// <param name="vorlauftemperatur">Vorlauftemperatur.</param>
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
        public Trinkwassererwärmerheizung(double druckverlust, double gesamtfließweglänge, double inhalt, bool isvorrangschaltung, double leistung, double massenstrom, double pwhtemperatur, double rücklauffließweglänge, double rücklauftemperatur, double vorlauffließweglänge, double vorlauftemperatur, ArticleNumber artikelnummer, string ausgelegterartikel, CadHandle bauteilhandle, string bauteilid, string bauteilklasse, string bauteilsymbol, ManufacturerId hersteller, string kurztext1, string kurztext2, int nennweite, string produktlink, string ortsKennzeichnungsSystem)
            : base(ausgelegterartikel, artikelnummer, bauteilhandle, bauteilklasse, bauteilsymbol, hersteller, kurztext1, kurztext2, bauteilid, produktlink, nennweite, ortsKennzeichnungsSystem)
        {
            this.Druckverlust = druckverlust;
            this.GesamtFließwegLänge = gesamtfließweglänge;
            this.Inhalt = inhalt;
            this.IsVorrangschaltung = isvorrangschaltung;
            this.Leistung = leistung;
            this.Massenstrom = massenstrom;
            this.PwhTemperatur = pwhtemperatur;
            this.RücklaufFließwegLänge = rücklauffließweglänge;
            this.RücklaufTemperatur = rücklauftemperatur;
            this.VorlaufFließwegLänge = vorlauffließweglänge;
            this.VorlaufTemperatur = vorlauftemperatur;
        }

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="Trinkwassererwärmerheizung"/> Klasse.
        /// </summary>
        /// <param name="componentdata">Common component data.</param>
        /// <param name="gesamtfließweglänge">Gesamt-Fließweglänge.</param>
        /// <param name="rücklauffließweglänge">Rücklauf-Fließweglänge.</param>
        /// <param name="vorlauffließweglänge">Vorlauf-Fließweglänge.</param>
        /// <param name="inhalt">Inhalt.</param>
        /// <param name="leistung">Leistung.</param>
        /// <param name="massenstrom">Massenstrom.</param>
        /// <param name="rücklauftemperatur">Rücklauftemperatur.</param>
        /// <param name="vorlauftemperatur">Vorlauftemperatur.</param>
        /// <param name="druckverlust">Druckverlust in Landes-Einheit.</param>
        /// <param name="pwhtemperatur">PWH-Temperatur.</param>
        /// <param name="isvorrangschaltung">Ob es eine Vorrangschaltung ist.</param>
        public Trinkwassererwärmerheizung(ComponentData componentdata,
            double gesamtfließweglänge,
            double rücklauffließweglänge,
            double vorlauffließweglänge,
            double inhalt,
            double leistung,
            double massenstrom,
            double rücklauftemperatur,
            double vorlauftemperatur,
            double druckverlust,
            double pwhtemperatur,
            bool isvorrangschaltung)
            : base(componentdata)
        {
            this.GesamtFließwegLänge = gesamtfließweglänge;
            this.RücklaufFließwegLänge = rücklauffließweglänge;
            this.VorlaufFließwegLänge = vorlauffließweglänge;
            this.Inhalt = inhalt;
            this.Leistung = leistung;
            this.Massenstrom = massenstrom;
            this.RücklaufTemperatur = rücklauftemperatur;
            this.VorlaufTemperatur = vorlauftemperatur;
            this.Druckverlust = druckverlust;
            this.PwhTemperatur = pwhtemperatur;
            this.IsVorrangschaltung = isvorrangschaltung;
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
        /// Gets den Inhalt in Liter.
        /// </summary>
        [ValueDescription("Inhalt", Unit = "l", ValueFormat = "F1")]
        public double Inhalt { get; }

        /// <summary>
        /// Gets a value indicating whether es eine Vorrangschaltung ist.
        /// </summary>
        [ValueDescription("Vorrangschaltung")]
        public bool IsVorrangschaltung { get; }

        /// <summary>
        /// Gets die Leistung in KW.
        /// </summary>
        [ValueDescription("Leistung", Unit = "KW", ValueFormat = "F0")]
        public double Leistung { get; }

        /// <summary>
        /// Gets den Massenstrom in kg/h.
        /// </summary>
        [ValueDescription("Massenstrom", Unit = "kg/h", ValueFormat = "F0")]
        public double Massenstrom { get; }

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
        [ValueDescription("Rücklauftemperatur")]
        public double RücklaufTemperatur { get; }

        /// <summary>
        /// Gets die Vorlauf-Fließweglänge in Meter.
        /// </summary>
        [ValueDescription("Fließweglänge Vorlauf", Unit = "m", ValueFormat = "F2")]
        public double VorlaufFließwegLänge { get; }

        /// <summary>
        /// Gets die Vorlauftemperatur.
        /// </summary>
        [ValueDescription("Vorlauftemperatur")]
        public double VorlaufTemperatur { get; }
    }
}
