using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.KTS.Contracts;

namespace Talrovel.KTS.Material.Implementation
{
    /// <summary>
    ///     Enthält die benötigten Informationen vom Hersteller für die geometrische Berechnung (Maße) und den Bezug eines Rohres.
    /// </summary>
    internal class KtsRohrData : IKtsRohrData
    {
        public KtsRohrData(int nennweite, Durchmesser innendurchmesser, Länge rohrrauhigkeit, double minimalerVerbindungsdurchmesserInMillimeterEingang)
        {
            Nennweite = nennweite;
            Innendurchmesser = innendurchmesser;
            Rohrrauhigkeit = rohrrauhigkeit;
            MinimalerVerbindungsdurchmesserInMillimeterEingang = minimalerVerbindungsdurchmesserInMillimeterEingang;
        }

        public Durchmesser Innendurchmesser { get; }

        public double MinimalerVerbindungsdurchmesserInMillimeterEingang { get; }

        public int Nennweite { get; }

        public Länge Rohrrauhigkeit { get; }
    }
}
