using System;

namespace Talrovel.Core.EntityModel.Pipework.Entities
{
    /// <summary>
    /// Hinweise über die Bauteile-Einfügung auf Leitungen
    /// </summary>
    [Flags]
    public enum EntityAddedStatus
    {
        /// <summary>
        /// Keine der Optionen
        /// </summary>
        None = 0,
        /// <summary>
        /// wenn ein Bauteil in einer gedrehten Leitung eingefügt wurde. Muss auf die Anbindung wirken aufgelöst werden.
        /// </summary>
        InLeitungGedreht = 1,
        /// <summary>
        /// Bauteil liegt auf einer Leitung und wurde auf die Rohrachse verschoben
        /// </summary>
        AufLeitungVerschoben = 2,
        /// <summary>
        /// Beim Einfügen des Bauteils wurden autoamtisch in Teil auf der Leitung und in anderem Teil ausserhalb der Leitung geteilt.
        /// Wird im Zusammehang von IPE verwendet
        /// </summary>
        InLeitungEingefügt = 4
    }
}
