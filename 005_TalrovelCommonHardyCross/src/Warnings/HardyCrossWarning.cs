/*
 * Holds the solver's warning types: an abstract base that only subclasses can construct, and a
 * warning that carries a volume flow and a pressure loss for a root that was not found.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;

namespace Talrovel.Common.HardyCross.Warnings;

public abstract class HardyCrossWarning
{
    protected HardyCrossWarning()
    {
    }
}

public class RootNotFoundWarning : HardyCrossWarning
{
    public Volumenstrom Volumenstrom { get; }
    public DruckVerlust DruckVerlust { get; }

    public RootNotFoundWarning(Volumenstrom volumenstrom, DruckVerlust druckVerlust)
    {
        Volumenstrom = volumenstrom;
        DruckVerlust = druckVerlust;
    }
}
