namespace Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable
{
    /// <summary>
    /// Optionen für Probenahmen
    /// </summary>
    public class ProbenahmeValidierungsOptionen
    {
        /// <summary>
        /// Default Probenahme Validierung
        /// </summary>
        public static ProbenahmeValidierung DefaultProbenahmeValidierung = ProbenahmeValidierung.Einfach;

        /// <summary>
        /// Erstellt die Options fürs Probenahme Validierung
        /// </summary>
        /// <param name="probenahmeValidierung"></param>
        public ProbenahmeValidierungsOptionen(ProbenahmeValidierung probenahmeValidierung)
        {
            ProbenahmeValidierung = probenahmeValidierung;
        }
        /// <summary>
        /// Die ProbenahmeValidierung present im diese Options
        /// </summary>
        public ProbenahmeValidierung ProbenahmeValidierung { get; }

        /// <summary>
        /// Erstelle einer Options-Instanz mit den Standard Werte für die Projektoptionen für Probenahme.
        /// </summary>
        /// <returns>Gibt eine neue Options-Instanz mit den Standard Projektoptionen für Probenahme zurück.</returns>
        public static ProbenahmeValidierungsOptionen CreateDefault()
        {
            // The default comes from the mutable static field, read at call time.
            return new ProbenahmeValidierungsOptionen(DefaultProbenahmeValidierung);
        }

        /// <summary>
        /// Erstelle einer Options-Instanz mit den alte Projekte Werte für die Projektoptionen für Probenahme.
        /// </summary>
        /// <returns>Gibt eine neue Options-Instanz mit den Werten alter Projekte für Probenahme zurück.</returns>
        public static ProbenahmeValidierungsOptionen CreateOldVersion()
        {
            // Options for old projects turn sampling validation off entirely, unlike the default.
            return new ProbenahmeValidierungsOptionen(ProbenahmeValidierung.Nein);
        }
    }
}
