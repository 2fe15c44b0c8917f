/*
 * Holds the catalogue data of a Rohr component, fixed in the constructor and mapped to
 * ComponentType.Rohr through its attribute.
 */
using Talrovel.Common.Domaintypes;

namespace Talrovel.Material.ComponentData.Contracts.Components
{
    [ComponentType(ComponentType.Rohr)]
    public class Rohr : ComponentBase
    {
        /// <summary>
        /// The parameter rohrrauigkeit lands in RohrRauigkeit. Only the connection diameter names
        /// its unit, millimetres, and the doubles are passed by position.
        /// </summary>
        public Rohr(DatanormLink datanormLink, int nennweite, double innendurchmesser, double rohrrauigkeit, double minimalerVerbindungsdurchmesserInMillimeterEingang, Anschluss[] anschlüsse)
            : base(datanormLink, anschlüsse)
        {
            Nennweite = nennweite;
            Innendurchmesser = innendurchmesser;
            RohrRauigkeit = rohrrauigkeit;
            MinimalerVerbindungsdurchmesserInMillimeterEingang = minimalerVerbindungsdurchmesserInMillimeterEingang;
        }

        public double Innendurchmesser { get; }

        public double MinimalerVerbindungsdurchmesserInMillimeterEingang { get; }

        public int Nennweite { get; }

        public double RohrRauigkeit { get; }
    }
}
