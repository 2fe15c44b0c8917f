using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;

namespace Talrovel.Core.Hydraulic.Teilstrecken
{
    /// <summary>
    /// Eine Schnittstelle, die von den Teilstreckenmerkmalen implementiert werden, die bei einem bestimmten Volumenstrom berechnet werden.
    /// </summary>
    public interface IVolumenstromAbhängigeTeilstreckenDaten
    {
        /// <summary>
        /// Pipe friction loss only; fitting losses are not part of these values.
        /// </summary>
        DruckVerlust DruckVerlustAusRohrreibung { get; }

        StrömungsGeschwindigkeit MittlereFließGeschwindigkeit { get; }

        RWert Rwert { get; }

        /// <summary>
        /// Dimensionless pipe friction factor and Reynolds number, kept as plain doubles.
        /// </summary>
        double LambdaRohr { get; }

        double Reynoldszahl { get; }
    }

}
