namespace Talrovel.Api.Hydraulic.Common.Components.Trinkwasser.Armaturen
{
    using System;
    using System.ComponentModel;

    using Talrovel.Api.Hydraulic.Cad;
    using Talrovel.Api.Hydraulic.Common.ComponentData;
    using Talrovel.Api.Hydraulic.Common.Components.Allgemein;
    using Talrovel.Api.Hydraulic.Identifiers;

    /// <summary>
    /// Representiert einen Trinkwassererwärmer mit Zirkulation.
    /// </summary>
    [Serializable]
    [DisplayName("Trinkwassererwärmer mit Zirkulation")]
    public sealed class TrinkwassererwärmerMitZirkulation : Allgemein.Component
    {
        /// <summary>
        /// Initialisiert die Klasse <see cref="TrinkwassererwärmerMitZirkulation"/>.
        /// </summary>
        /// <param name="ausgangstemperatur">Ausgangstemperatur in °C</param>
        /// <param name="ausgangszetawert">Ausgangszetawert</param>
        /// <param name="druckverlust">Druckverlust in Druckverlust</param>
        /// <param name="druckverlustpwhc">Druckverlust in Pa bei PWHC</param>
        /// <param name="eingangszetawert">Eingangszetawert</param>
        /// <param name="temperaturspreizung">Temperaturspreizung in K</param>
        /// <param name="artikelnummer">Artikelnummer des eingebauten Artikels</param>
        /// <param name="ausgelegterartikel">Artikel- und Variantenbezeichnung im Aufdruck</param>
        /// <param name="bauteilhandle">Bauteil-Handle für das Schubsystem 3D</param>
        /// <param name="bauteilid">Indentifier des Bauteils auf dem Plan</param>
        /// <param name="bauteilklasse">Bauteil-Klasse Schubsystem 3D</param>
        /// <param name="bauteilsymbol">Bauteil-Symbol für das Schubsystem 3D</param>
        /// <param name="hersteller">Hersteller des eingebauten Artikels</param>
        /// <param name="kurztext1">Bauteil-Kurztext 1 (Bauteilkennung, Aufdruck)</param>
        /// <param name="kurztext2">Bauteil-Kurztext 2 (Bauteilbezeichnung)</param>
        /// <param name="nennweite">Nennweite des Bauteils (DN)</param>
        /// <param name="produktlink">Link auf das Produkt im Internet</param>
        /// <param name="ortsKennzeichnungsSystem">Ortskennzeichnung des Bauteils im Ortskennzeichnungssystem (=,+,-)</param>
        /// <param name="speicherVolumenInLiter">Speichervolumen in Liter</param>
        /// <exception cref="ArgumentNullException">Ein als Pflicht gekennzeichneter Parameter ist <c>null</c>.</exception>
        /// <exception cref="ArgumentOutOfRangeException">Die Nennweite muss größer 0 sein.</exception>
        public TrinkwassererwärmerMitZirkulation(double ausgangstemperatur, double ausgangszetawert, double druckverlust, double druckverlustpwhc, double eingangszetawert, double temperaturspreizung, ArticleNumber artikelnummer, string ausgelegterartikel, CadHandle bauteilhandle, string bauteilid, string bauteilklasse, string bauteilsymbol, ManufacturerId hersteller, string kurztext1, string kurztext2, int nennweite, string produktlink, string ortsKennzeichnungsSystem, double speicherVolumenInLiter)
            : base(ausgelegterartikel, artikelnummer, bauteilhandle, bauteilklasse, bauteilsymbol, hersteller, kurztext1, kurztext2, bauteilid, produktlink, nennweite, ortsKennzeichnungsSystem)
        {
            this.AusgangsTemperatur = ausgangstemperatur;
            this.AusgangsZetawert = ausgangszetawert;
            this.Druckverlust = druckverlust;
            this.DruckverlustPwhc = druckverlustpwhc;
            this.EingangsZetawert = eingangszetawert;
            this.TemperaturSpreizung = temperaturspreizung;
            this.SpeicherVolumenInLiter = speicherVolumenInLiter;
        }

        /// <summary>
        /// Initialisiert die Klasse <see cref="TrinkwassererwärmerMitZirkulation"/>.
        /// </summary>
        /// <param name="componentdata">Allgemeine Komponentendaten.</param>
        /// <param name="druckverlust">Druckverlust in Druckverlust</param>
        /// <param name="druckverlustpwhc">Druckverlust in Pa bei PWHC</param>
        /// <param name="ausgangstemperatur">Ausgangstemperatur in °C</param>
        /// <param name="ausgangszetawert">Ausgangszetawert</param>
        /// <param name="eingangszetawert">Eingangszetawert</param>
        /// <param name="temperaturspreizung">Temperaturspreizung in K</param>
        /// <param name="speicherVolumenInLiter">Speichervolumen in Liter</param>
        public TrinkwassererwärmerMitZirkulation(ComponentData componentdata, double druckverlust, double druckverlustpwhc, double ausgangstemperatur, double ausgangszetawert, double eingangszetawert, double temperaturspreizung, double speicherVolumenInLiter)
            :base(componentdata)
        {
            this.Druckverlust = druckverlust;
            this.DruckverlustPwhc = druckverlustpwhc;
            this.AusgangsTemperatur = ausgangstemperatur;
            this.AusgangsZetawert = ausgangszetawert;
            this.EingangsZetawert = eingangszetawert;
            this.TemperaturSpreizung = temperaturspreizung;
            this.SpeicherVolumenInLiter = speicherVolumenInLiter;
        }

        /// <summary>
        /// Ausgangstemperatur in °C
        /// </summary>
        [ValueDescription("Ausgangstemperatur", Unit = "°C", ValueFormat = "F1")]
        public double AusgangsTemperatur { get; }

        /// <summary>
        /// Ausgangszetawert
        /// </summary>
        [ValueDescription("Ausgangszetawert", ValueFormat = "F1")]
        public double AusgangsZetawert { get; }

        /// <summary>
        /// Druckverlust in Druckverlust
        /// </summary>
        [ValueDescription("Druckverlust Entnahme", Unit = "hPa", ValueFormat = "F0")]
        public double Druckverlust { get; }

        /// <summary>
        /// Druckverlust in Pa bei PWHC
        /// </summary>
        [ValueDescription("Druckverlust Zirkulation", Unit = "hPa", ValueFormat = "F0")]
        public double DruckverlustPwhc { get; }

        /// <summary>
        /// Eingangszetawert
        /// </summary>
        [ValueDescription("Eingangszetawert", ValueFormat = "F1")]
        public double EingangsZetawert { get; }
        
        /// <summary>
        /// Temperaturspreizung in K
        /// </summary>
        [ValueDescription("Maximale Spreizung", Unit = "K", ValueFormat = "F0")]
        public double TemperaturSpreizung { get; }

        /// <summary>
        /// Speckervolumen in Liter
        /// </summary>
        [ValueDescription("Speichervolumen", Unit = "l", ValueFormat = "F0")]
        public double SpeicherVolumenInLiter { get; }
    }
}
