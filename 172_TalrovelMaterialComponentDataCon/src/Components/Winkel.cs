/*
 * Holds a Winkel component's ZetaWert and BogenMass beside the base data and is mapped to
 * ComponentType.Winkel; BogenMass is an int and ZetaWert a double.
 */
using Talrovel.Common.Domaintypes;

namespace Talrovel.Material.ComponentData.Contracts.Components
{
    [ComponentType(ComponentType.Winkel)]
    public class Winkel : ComponentBase
    {
        public Winkel(DatanormLink datanormLink, double zetaWert, int bogenMass, Anschluss[] anschlüsse)
            : base(datanormLink, anschlüsse)
        {
            ZetaWert = zetaWert;
            BogenMass = bogenMass;
        }

        public double ZetaWert { get; }

        public int BogenMass { get; }
    }
}
