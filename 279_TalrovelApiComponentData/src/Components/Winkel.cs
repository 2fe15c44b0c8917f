/*
 * Component of kind Winkel adding a double ZetaWert and an int BogenMass, both stored exactly as
 * passed.
 */
using Talrovel.Common.Domaintypes;

namespace Talrovel.Api.ComponentData.Components;

[ComponentType(ComponentType.Winkel)]
public class Winkel : ComponentBase
{
    public Winkel(DatanormLink datanormLink, double zetaWert, int bogenMass, Anschluss[] anschlüsse) : base(datanormLink, anschlüsse)
    {
        ZetaWert = zetaWert;
        BogenMass = bogenMass;
    }

    public double ZetaWert { get; }

    public int BogenMass { get; }
}
