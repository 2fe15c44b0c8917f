using System;
using System.Diagnostics;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Bedarfsermittlung;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable
{
    /// <summary>
    /// Speichert die Parameter einer Nutzungseinheit.
    /// </summary>
    [DebuggerDisplay("{NutzungseinheitId}: {MaxAnzahlVerbraucher} Verbraucher")]
    [Serializable]
    public class NutzungseinheitOptionen : INutzungseinheit
    {
        /// <summary>
        /// Default for the maximum number of consumers per usage unit.
        /// </summary>
        public const int DefaultMaxAnzahlVerbraucher = 2;

        /// <summary>
        /// The values are stored unchecked; a zero or negative consumer count is not rejected here.
        /// </summary>
        public NutzungseinheitOptionen(string nutzungseinheitId, int maxAnzahlVerbraucher, bool nonStandardVerbraucherBerücksichtigen)
        {
            NutzungseinheitId = nutzungseinheitId;
            MaxAnzahlVerbraucher = maxAnzahlVerbraucher;
            NonStandardVerbraucherBerücksichtigen = nonStandardVerbraucherBerücksichtigen;
        }

        /// <summary>
        /// Id der Nutzungseinheit
        /// </summary>
        public string NutzungseinheitId { get; }

        /// <summary>
        /// Maximale Anzahl der Verbraucher pro Nutzungseinheit (Wohneinheit)
        /// </summary>
        public int MaxAnzahlVerbraucher { get; }

        /// <summary>
        /// Kennzeichnet, dass en Nonstandard-Verbraucher in die Nutzung berücksichtigt werden soll (Stand-Zul-WEH).
        /// </summary>
        public bool NonStandardVerbraucherBerücksichtigen { get; }

        public override string ToString()
        {
            return NutzungseinheitId;
        }
    }
}
