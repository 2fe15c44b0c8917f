namespace Talrovel.Api.Hydraulic.Common.Components.Trinkwasser.Armaturen
{
    using System;
    using System.ComponentModel;

    using Talrovel.Api.Hydraulic.Cad;
    using Talrovel.Api.Hydraulic.Common.ComponentData;
    using Talrovel.Api.Hydraulic.Common.Components.Allgemein;
    using Talrovel.Api.Hydraulic.Identifiers;

    /// <summary>
    /// Representiert eine Thermostation mit Zirkulation.
    /// </summary>
    [Serializable]
    [DisplayName("Thermostation mit Zirkulation")]
    public sealed class ThermostationMitZirkulation : Allgemein.Component
    {
        /// <summary>
        /// Initialisiert die Klasse <see cref="ThermostationMitZirkulation"/>.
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
        /// <param name="druckverlustpwh">Druckverlust in Pa bei PWH</param>
        /// <param name="druckverlustpwhc">Druckverlust in Pa bei PWHC</param>
        /// <param name="pumpendruckdifferenz">Pumpendruckdifferenz in Pa</param>
        /// <param name="volumenstrominltrproh">Volumenstrom in l/h</param>
        /// <param name="hatüberströmventil">Hat das Bauteil ein Überströmventil</param>
        /// <param name="ausgangstemperatur">Ausgangstemperatur in °C</param>
        /// <param name="temperaturspreizung">Temperaturspreizung in K</param>
        /// <param name="ortsKennzeichnungsSystem">Ortskennzeichnung des Bauteils im Ortskennzeichnungssystem (=,+,-)</param>
        /// <exception cref="ArgumentNullException">Ein als Pflicht gekennzeichneter Parameter ist <c>null</c>.</exception>
        /// <exception cref="ArgumentOutOfRangeException">Die Nennweite muss größer 0 sein.</exception>
        public ThermostationMitZirkulation(string ausgelegterartikel, ArticleNumber artikelnummer, CadHandle bauteilhandle, string bauteilklasse, string bauteilsymbol, ManufacturerId hersteller, string kurztext1, string kurztext2, string bauteilid, string produktlink, int nennweite, double druckverlustpwc, double druckverlustpwh, double druckverlustpwhc, double pumpendruckdifferenz, double volumenstrominltrproh, bool hatüberströmventil, double ausgangstemperatur, double temperaturspreizung, string ortsKennzeichnungsSystem)
            : base(ausgelegterartikel, artikelnummer, bauteilhandle, bauteilklasse, bauteilsymbol, hersteller, kurztext1, kurztext2, bauteilid, produktlink, nennweite, ortsKennzeichnungsSystem)
        {
            this.DruckverlustPwc = druckverlustpwc;
            this.DruckverlustPwh = druckverlustpwh;
            this.DruckverlustPwhc = druckverlustpwhc;
            this.PumpenDruckdifferenz = pumpendruckdifferenz;
            this.VolumenstromInLtrProH = volumenstrominltrproh;
            this.HatÜberströmventil = hatüberströmventil;
            this.AusgangsTemperatur = ausgangstemperatur;
            this.TemperaturSpreizung = temperaturspreizung;
        }

        /// <summary>
        /// Initialisiert die Klasse <see cref="ThermostationMitZirkulation"/>.
        /// </summary>
        /// <param name="componentdata">Allgemeine Komponentendaten.</param>
        /// <param name="druckverlustpwc">Druckverlust in Pa bei PWC</param>
        /// <param name="druckverlustpwh">Druckverlust in Pa bei PWH</param>
        /// <param name="druckverlustpwhc">Druckverlust in Pa bei PWHC</param>
        /// <param name="pumpendruckdifferenz">Pumpendruckdifferenz in Pa</param>
        /// <param name="volumenstrominltrproh">Volumenstrom in l/h</param>
        /// <param name="hatüberströmventil">Hat das Bauteil ein Überströmventil</param>
        /// <param name="ausgangstemperatur">Ausgangstemperatur in °C</param>
        /// <param name="temperaturspreizung">Temperaturspreizung in K</param>
        public ThermostationMitZirkulation(ComponentData componentdata, double druckverlustpwc, double druckverlustpwh,
            double druckverlustpwhc, double pumpendruckdifferenz, double volumenstrominltrproh, bool hatüberströmventil,
            double ausgangstemperatur, double temperaturspreizung)
            :base(componentdata)
        {
            this.DruckverlustPwc = druckverlustpwc;
            this.DruckverlustPwh = druckverlustpwh;
            this.DruckverlustPwhc = druckverlustpwhc;
            this.PumpenDruckdifferenz = pumpendruckdifferenz;
            this.VolumenstromInLtrProH = volumenstrominltrproh;
            this.HatÜberströmventil = hatüberströmventil;
            this.AusgangsTemperatur = ausgangstemperatur;
            this.TemperaturSpreizung = temperaturspreizung;
        }

        /// <summary>
        /// Ausgangstemperatur in °C
        /// </summary>
        [ValueDescription("Ausgangstemperatur", Unit = "°C", ValueFormat = "F1")]
        public double AusgangsTemperatur { get; }

        /// <summary>
        /// Druckverlust in Pa bei PWC
        /// </summary>
        [ValueDescription("Druckverlust PWC", Unit = "hPa", ValueFormat = "F0")]
        public double DruckverlustPwc { get; }

        /// <summary>
        /// Druckverlust in Pa bei PWH
        /// </summary>
        [ValueDescription("Druckverlust PWH", Unit = "hPa", ValueFormat = "F0")]
        public double DruckverlustPwh { get; }

        /// <summary>
        /// Druckverlust in Pa bei PWHC
        /// </summary>
        [ValueDescription("Druckverlust PWH-C", Unit = "hPa", ValueFormat = "F0")]
        public double DruckverlustPwhc { get; }

        /// <summary>
        /// Hat das Bauteil ein Überströmventil
        /// </summary>
        [ValueDescription("Überströmventil")]
        public bool HatÜberströmventil { get; }

        /// <summary>
        /// Pumpendruckdifferenz in Pa
        /// </summary>
        [ValueDescription("Pumpendruckdifferenz", Unit = "hPa", ValueFormat = "F0")]
        public double PumpenDruckdifferenz { get; }

        /// <summary>
        /// Temperaturspreizung in K
        /// </summary>
        [ValueDescription("Maximale Spreizung", Unit = "K", ValueFormat = "F0")]
        public double TemperaturSpreizung { get; }

        /// <summary>
        /// Volumenstrom in l/h
        /// </summary>
        [ValueDescription("Pumpenvolumenstrom", Unit = "l/h", ValueFormat = "F0")]
        public double VolumenstromInLtrProH { get; }
    }
}
