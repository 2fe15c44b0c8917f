/*
 * Holds shared default pipe options, built once when the class is first used. They are a
 * NullRohrBiegeCenter, a ConstRohrfolgeErmittler over a fixed product sequence, and RohrOptions
 * combining both.
 */
using Talrovel.Core.Hydraulic.Contracts.Auslegung.NennweitenErmittlung;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Contracts.RohrFolgen;
using Talrovel.Core.Hydraulic.Services.Auslegung.NennweitenErmittlung;
using Talrovel.Core.Hydraulic.Services.RohrFolgen;

namespace Talrovel.Core.Hydraulic.Services.Optionen.Immutable;

public static class Defaults
{
    public static readonly IRohrfolgeErmittler RohrfolgeErmittler;
    public static readonly IRohrBiegeCenter RohrBiegeCenter;
    public static readonly RohrOptions RohrOptions;

    static Defaults()
    {
        RohrBiegeCenter = new NullRohrBiegeCenter();
        // The sequence lists eleven article links, all under "neutral", in ascending order of
        // their numeric suffix.
        RohrfolgeErmittler = new ConstRohrfolgeErmittler(new Core.Produktfolgen.Contracts.Produktfolge(
          new Common.Domaintypes.DatanormLink[]
          {
            new ("neutral", "CU-R-012"),
            new ("neutral", "CU-R-015"),
            new ("neutral", "CU-R-020"),
            new ("neutral", "CU-R-025"),
            new ("neutral", "CU-R-032"),
            new ("neutral", "CU-R-040"),
            new ("neutral", "CU-R-050"),
            new ("neutral", "CU-R-060"),
            new ("neutral", "CU-R-065"),
            new ("neutral", "CU-R-080"),
            new ("neutral", "CU-R-100"),
          },
          false, "Default", "DefaultProduktfolgeId_Dummy"));
        // This must run after both assignments above, or RohrOptions would receive null fields.
        RohrOptions = new RohrOptions(RohrfolgeErmittler, RohrBiegeCenter);
    }
}
