/*
 * DreiWegeMischer component with KvsWert and its own Nennweite, which is kept apart from the
 * Nennweite values of its Anschluss entries; the attribute maps it to
 * ComponentType.DreiWegeMischer.
 */
using Talrovel.Common.Domaintypes;

namespace Talrovel.Material.ComponentData.Contracts.Components
{
    [ComponentType(ComponentType.DreiWegeMischer)]
    public class DreiWegeMischer : ComponentBase
    {
        public DreiWegeMischer(DatanormLink datanormLink, double kvsWert, int nennweite, Anschluss[] anschlüsse)
            : base(datanormLink, anschlüsse)
        {
            KvsWert = kvsWert;
            Nennweite = nennweite;
        }

        public double KvsWert { get; }

        public int Nennweite { get; }
    }
}
