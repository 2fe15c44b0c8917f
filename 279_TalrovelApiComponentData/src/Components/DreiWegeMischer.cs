/*
 * Read-only component of kind DreiWegeMischer adding KvsWert and its own Nennweite, which is
 * stored apart from the Nennweite of each Anschluss.
 */
using Talrovel.Common.Domaintypes;

namespace Talrovel.Api.ComponentData.Components;
[ComponentType(ComponentType.DreiWegeMischer)]
public class DreiWegeMischer : ComponentBase
{
    public DreiWegeMischer(DatanormLink datanormLink, double kvsWert, int nennweite, Anschluss[] anschlüsse) : base(datanormLink, anschlüsse)
    {
        KvsWert = kvsWert;
        Nennweite = nennweite;
    }

    public double KvsWert { get; }

    public int Nennweite { get; }
}
