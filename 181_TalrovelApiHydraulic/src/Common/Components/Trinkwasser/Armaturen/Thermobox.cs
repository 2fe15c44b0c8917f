namespace Talrovel.Api.Hydraulic.Common.Components.Trinkwasser.Armaturen
{
    using System;
    using System.ComponentModel;

    using Talrovel.Api.Hydraulic.Cad;
    using Talrovel.Api.Hydraulic.Common.ComponentData;
    using Talrovel.Api.Hydraulic.Common.Components.Allgemein;
    using Talrovel.Api.Hydraulic.Identifiers;

    /// <summary>
    /// Representiert eine Thermobox.
    /// </summary>
    [Serializable]
    public sealed class Thermobox : Allgemein.Component
    {
        /// <summary>
        /// Initialisiert die Klasse <see cref="Thermobox"/>.
        /// </summary>
        /// <param name="ausgelegterartikel">Artikel- und Variantenbezeichnung im Aufdruck</param>
        /// <param name="artikelnummer">Artikelnummer des eingebauten Artikels</param>
        /// <param name="bauteilhandle">Bauteil-Handle für das Schubsystem 3D</param>
        /// <param name="bauteilklasse">Bauteil-Klasse Schubsystem 3D</param>
        /// <param name="bauteilsymbol">Bauteil-Symbol für das Schubsystem 3D</param>
        /// <param name="hersteller">Hersteller des eingebauten Artikels</param>
        /// <param name="kurztext1">Bauteil-Kurztext 1 (Bauteilkennung, Aufdruck)</param>
        /// <param name="kurztext2">Bauteil-Kurztext 2 (Bauteilbezeichnung)</param>
        /// <param name="bauteilid">Indentifier des Bauteils auf dem Plan</param>
        /// <param name="produktlink">Link auf das Produkt im Internet</param>
        /// <param name="nennweite">Nennweite des Bauteils (DN)</param>
        /// <param name="druckverlustpwc">Druckverlust in Pa bei PWC</param>
        /// <param name="druckverlustpwhc">Druckverlust in Pa bei PWHC</param>
        /// <param name="anzahlgerätespitzenlast">Anzahl Geräte bei Spitzenlast</param>
        /// <param name="anzahlgerätezirkulationberechnet">Anzahl berechneter Geräte bei Zirkulation</param>
        /// <param name="ausgangstemperatur">Ausgangstemperatur in °C</param>
        /// <param name="temperaturspreizung">Temperaturspreizung in K</param>
        /// <param name="ortsKennzeichnungsSystem">Ortskennzeichnung des Bauteils im Ortskennzeichnungssystem (=,+,-)</param>
        /// <exception cref="ArgumentNullException">Ein als Pflicht gekennzeichneter Parameter ist <c>null</c>.</exception>
        /// <exception cref="ArgumentOutOfRangeException">Die Nennweite muss größer 0 sein.</exception>
        public Thermobox(string ausgelegterartikel, ArticleNumber artikelnummer, CadHandle bauteilhandle, string bauteilklasse, string bauteilsymbol, ManufacturerId hersteller, string kurztext1, string kurztext2, string bauteilid, string produktlink, int nennweite, double druckverlustpwc, double druckverlustpwhc, int anzahlgerätespitzenlast, int anzahlgerätezirkulationberechnet, double ausgangstemperatur, double temperaturspreizung, string ortsKennzeichnungsSystem)
            : base(ausgelegterartikel, artikelnummer, bauteilhandle, bauteilklasse, bauteilsymbol, hersteller, kurztext1, kurztext2, bauteilid, produktlink, nennweite, ortsKennzeichnungsSystem)
        {
            this.DruckverlustPwc = druckverlustpwc;
            this.DruckverlustPwhc = druckverlustpwhc;
            this.AnzahlGeräteSpitzenlast = anzahlgerätespitzenlast;
            this.AnzahlGeräteZirkulationBerechnet = anzahlgerätezirkulationberechnet;
            this.AusgangsTemperatur = ausgangstemperatur;
            this.TemperaturSpreizung = temperaturspreizung;
        }

        /// <summary>
        /// Initialisiert die Klasse <see cref="Thermobox"/>.
        /// </summary>
        /// <param name="componentdata">Allgemeine Komponentendaten.</param>
        /// <param name="druckverlustpwc">Druckverlust in Pa bei PWC</param>
        /// <param name="druckverlustpwhc">Druckverlust in Pa bei PWHC</param>
        /// <param name="anzahlgerätespitzenlast">Anzahl Geräte bei Spitzenlast</param>
        /// <param name="anzahlgerätezirkulationberechnet">Anzahl berechneter Geräte bei Zirkulation</param>
        /// <param name="ausgangstemperatur">Ausgangstemperatur in °C</param>
        /// <param name="temperaturspreizung">Temperaturspreizung in K</param>
        public Thermobox(ComponentData componentdata, double druckverlustpwc, double druckverlustpwhc,
            int anzahlgerätespitzenlast, int anzahlgerätezirkulationberechnet, double ausgangstemperatur,
            double temperaturspreizung)
            :base(componentdata)
        {
            this.DruckverlustPwc = druckverlustpwc;
            this.DruckverlustPwhc = druckverlustpwhc;
            this.AnzahlGeräteSpitzenlast = anzahlgerätespitzenlast;
            this.AnzahlGeräteZirkulationBerechnet = anzahlgerätezirkulationberechnet;
            this.AusgangsTemperatur = ausgangstemperatur;
            this.TemperaturSpreizung = temperaturspreizung;
        }

        /// <summary>
        /// Anzahl Geräte bei Spitzenlast
        /// </summary>
        [ValueDescription("Anzahl Geräte bei Spitzenlast")]
        public int AnzahlGeräteSpitzenlast { get; }

        /// <summary>
        /// Anzahl Geräte bei Zirkulation
        /// </summary>
        [ValueDescription("Anzahl Geräte bei Zirkulation")]
        public int AnzahlGeräteZirkulationBerechnet { get; }

        /// <summary>
        /// Ausgangstemperatur in °C
        /// </summary>
        [ValueDescription("Ausgangstemperatur", Unit = "°C", ValueFormat = "F1")]
        public double AusgangsTemperatur { get; }

        /// <summary>
        /// Druckverlust in Pa bei PWC
        /// </summary>
        [ValueDescription("Druckverlust Entnahme", Unit = "hPa", ValueFormat = "F0")]
        public double DruckverlustPwc { get; }

        /// <summary>
        /// Druckverlust in Pa bei PWHC
        /// </summary>
        [ValueDescription("Druckverlust Zirkulation", Unit = "hPa", ValueFormat = "F0")]
        public double DruckverlustPwhc { get; }

        /// <summary>
        /// Temperaturspreizung in K
        /// </summary>
        [ValueDescription("Maximale Spreizung", Unit = "K", ValueFormat = "F0")]
        public double TemperaturSpreizung { get; }
    }
}
