namespace Talrovel.Common.Services.Contracts
{
    /// <summary>
    /// Interface für die Definition einer Dienstregel
    /// </summary>
    public interface IServiceRule
    {
        /// <summary>
        /// Der lokalisierte Name einer Regel
        /// </summary>
        string LocalizedName { get; set; }

        /// <summary>
        /// Eine lokalisierte Beschreibung der Regel
        /// </summary>
        string Description { get; }

        /// <summary>
        /// Die Kategorie in der eine Regel einzusortieren ist.
        /// z.B. Syntax, Modell, Semantik usw.
        /// </summary>
        string Category { get; }

        /// <summary>
        /// Die auszuführenden Regeln können priorisiert werden.
        /// Dienstregeln mit kleinerem Wert werden zuerst ausgeführt.
        /// </summary>
        /// <remarks>
        /// Benötigt wird die Priorisierung wenn geobasierte Dienste nach
        /// erfolgreichem Strangalgorithmus ausgeführt werden.
        /// </remarks>
        int Priority { get; }

        /// <summary>
        /// Optionen einer Regel
        /// </summary>
        IServiceRuleOptions Options { get; }

        /// <summary>
        /// Lädt die Optionen dieser Regel
        /// </summary>
        void LoadOptions();

        /// <summary>
        /// Speichert die Optionen dieser Regel
        /// </summary>
        void SaveOptions();
    }

    /// <summary>
    /// Definition der ServiceRuleOptions
    /// </summary>
    public interface IServiceRuleOptions
    {
        /// <summary>
        /// Im Modell Export wird eine Regel ausgeführt, wenn diese aktiviert ist
        /// </summary>
        bool IsEnabled { get; set; }
    }
}
