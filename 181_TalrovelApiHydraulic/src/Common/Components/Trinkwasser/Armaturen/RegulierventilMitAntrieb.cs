namespace Talrovel.Api.Hydraulic.Common.Components.Trinkwasser.Armaturen
{
    using System;
    using System.ComponentModel;

    using Talrovel.Api.Hydraulic.Cad;
    using Talrovel.Api.Hydraulic.Common.ComponentData;
    using Talrovel.Api.Hydraulic.Common.Components.Allgemein;
    using Talrovel.Api.Hydraulic.Identifiers;

    /// <summary>
    /// Representiert ein Regulierventile mit Antrieb.
    /// </summary>
    [Serializable]
    [DisplayName("Regulierventil mit Antrieb")]
    public sealed class RegulierventilMitAntrieb : Allgemein.Component
    {
        /// <summary>
        /// Initialisiert die Klasse <see cref="RegulierventilMitAntrieb"/>.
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
        /// <param name="kvwert">KV-Wert des statischen Bauteils</param>
        /// <param name="kvwertSimulation">KV-Wert des statischen Bauteils nach der Simulation</param>
        /// <param name="ortsKennzeichnungsSystem">Ortskennzeichnung des Bauteils im Ortskennzeichnungssystem (=,+,-)</param>
        /// <param name="volumenstromSimulationInLtrProS">Volumenstrom nach der Simulation in Liter/Stunde.</param>
        /// <param name="druckverlustSimulationInHpa">Druckverlust nach der Simulation in Hektopascal.</param>
        /// <exception cref="ArgumentNullException">Ein als Pflicht gekennzeichneter Parameter ist <c>null</c>.</exception>
        /// <exception cref="ArgumentOutOfRangeException">Die Nennweite muss größer 0 sein.</exception>
        public RegulierventilMitAntrieb(string ausgelegterartikel, ArticleNumber artikelnummer, CadHandle bauteilhandle, string bauteilklasse, string bauteilsymbol, ManufacturerId hersteller, string kurztext1, string kurztext2, string bauteilid, string produktlink, int nennweite, double kvwert, double? kvwertSimulation, string ortsKennzeichnungsSystem, double? volumenstromSimulationInLtrProS, double? druckverlustSimulationInHpa)
            : base(ausgelegterartikel, artikelnummer, bauteilhandle, bauteilklasse, bauteilsymbol, hersteller, kurztext1, kurztext2, bauteilid, produktlink, nennweite, ortsKennzeichnungsSystem)
        {
            this.KvWert = kvwert;
            this.KvWertSimulation = kvwertSimulation;
            this.VolumenstromSimulationInLtrProS = volumenstromSimulationInLtrProS;
            this.DruckverlustSimulationInHpa = druckverlustSimulationInHpa;
        }

        /// <summary>
        /// Initialisiert die Klasse <see cref="RegulierventilMitAntrieb"/>.
        /// </summary>
        /// <param name="componentdata">Allgemeine Komponentendaten.</param>
        /// <param name="kvwert">KV-Wert des statischen Bauteils</param>
        /// <param name="kvwertSimulation">KV-Wert des statischen Bauteils nach der Simulation</param>
        /// <param name="volumenstromSimulationInLtrProS">Volumenstrom nach der Simulation in Liter/Stunde.</param>
        /// <param name="druckverlustSimulationInHpa">Druckverlust nach der Simulation in Hektopascal.</param>
        public RegulierventilMitAntrieb(ComponentData componentdata, double kvwert, double? kvwertSimulation, double? volumenstromSimulationInLtrProS, double? druckverlustSimulationInHpa)
            : base(componentdata)
        {
            this.KvWert = kvwert;
            this.KvWertSimulation = kvwertSimulation;
            this.VolumenstromSimulationInLtrProS = volumenstromSimulationInLtrProS;
            this.DruckverlustSimulationInHpa = druckverlustSimulationInHpa;
        }

        /// <summary>
        /// Volumenstrom nach der Simulation in Liter/Stunde.
        /// </summary>
        [ValueDescription("Simulation: Volumenstrom", Unit = "l/h", ValueFormat = "F2", Fullformat = "Sim: {0} {unit}")]
        public double? VolumenstromSimulationInLtrProS { get; }

        /// <summary>
        /// Druckverlust nach der Simulation in Hektopascal.
        /// </summary>
        [ValueDescription("Simulation: Druckverlust", Unit = "hPa", ValueFormat = "F0", Fullformat = "Sim: {0} {unit}")]
        public double? DruckverlustSimulationInHpa { get; }

        /// <summary>
        /// Der Kv-Wert in m³/h.
        /// </summary>
        [ValueDescription("Kv-Wert", Unit = "m³/h", ValueFormat = "F2")]
        public double KvWert { get; }

        /// <summary>
        /// Der Kv-Wert in m³/h nach der Simulation.
        /// </summary>
        [ValueDescription("Simulation: Kv-Wert", Unit = "m³/h", ValueFormat = "F2", Fullformat = "Sim: {0} {unit}")]
        public double? KvWertSimulation { get; }
    }
}
