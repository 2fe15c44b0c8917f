/*
 * Read-only component of kind Rohr with Nennweite, Innendurchmesser, RohrRauigkeit and
 * MinimalerVerbindungsdurchmesserInMillimeterEingang. That last value is the only one whose unit
 * the code names.
 */
using Talrovel.Common.Domaintypes;

namespace Talrovel.Api.ComponentData.Components;

[ComponentType(ComponentType.Rohr)]
public class Rohr : ComponentBase
{
    /// <summary>
    /// The three doubles after nennweite are positional and unchecked, so a call must keep their
    /// order. The parameter rohrrauigkeit fills RohrRauigkeit.
    /// </summary>
    public Rohr(DatanormLink datanormLink, int nennweite, double innendurchmesser, double rohrrauigkeit, double minimalerVerbindungsdurchmesserInMillimeterEingang, Anschluss[] anschlüsse) : base(datanormLink, anschlüsse)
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
