/*
 * Component of kind Pumpe holding one KennlinienPunkt array. The qualified
 * Common.Domaintypes.DatanormLink resolves to the same imported Talrovel type.
 */
using Talrovel.Common.Domaintypes;

namespace Talrovel.Api.ComponentData.Components;

[ComponentType(ComponentType.Pumpe)]
public class Pumpe : ComponentBase
{
    public Pumpe(Common.Domaintypes.DatanormLink datanormLink, KennlinienPunkt[] pumpenKennlinie, Anschluss[] anschlüsse) : base(datanormLink, anschlüsse)
    {
        Pumpenkennlinie = pumpenKennlinie;
    }

    public KennlinienPunkt[] Pumpenkennlinie { get; }
}
