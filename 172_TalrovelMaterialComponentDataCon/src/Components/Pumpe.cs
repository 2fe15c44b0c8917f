/*
 * Pumpe component holding one Pumpenkennlinie array; it is mapped to ComponentType.Pumpe and also
 * appears nested inside FrischwasserStation.
 */
using Talrovel.Common.Domaintypes;

namespace Talrovel.Material.ComponentData.Contracts.Components
{
    [ComponentType(ComponentType.Pumpe)]
    public class Pumpe : ComponentBase
    {
        public Pumpe(DatanormLink datanormLink, KennlinienPunkt[] pumpenKennlinie, Anschluss[] anschlüsse)
            : base(datanormLink, anschlüsse)
        {
            Pumpenkennlinie = pumpenKennlinie;
        }

        public KennlinienPunkt[] Pumpenkennlinie { get; }
    }
}
