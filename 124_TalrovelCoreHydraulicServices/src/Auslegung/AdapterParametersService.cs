using System.Collections.Generic;
using Talrovel.Common.Domaintypes.Hydraulik;

namespace Talrovel.Core.Hydraulic.Services.Auslegung {
    /// <summary>
    /// Holds the medium table used to pick suitable connection types.
    /// </summary>
    public class AdapterParametersService {

        /// <summary>
        /// Keyed by medium; true marks media treated as suitable for force-fit connections; the
        /// network media not listed (heating, drinking water) need none. The dictionary is public, static and
        /// mutable, so changes affect every user.
        /// </summary>
        public static IDictionary<Medium, bool> MediumToKraftschlüssigeVerbindungsMatrix = new Dictionary<Medium, bool>
        {
            { Medium.Wasserdampf, false },
            { Medium.Wasserdampfkondensat, false },
            { Medium.Wasserdampfpharmakondensat, false },
            { Medium.Pharmatauglich, false },
            { Medium.Pharmawasser, false },
            { Medium.PurifiedWater, false },
            { Medium.WasserfürInjektionszwecke, false },
            { Medium.WasserVE, false },
            { Medium.Wasserdemineralisiert, false },
            { Medium.Deionisiertewasser, false },
            { Medium.VollentsalztesWasser, false },
            { Medium.Warmwasser, false },
            { Medium.LochwasserMit3BarNutzdruck, false },
            { Medium.Kaltwasser, true },
            { Medium.WasserfürLaborzwecke, false },
            { Medium.WasserfürBäder, true },
            { Medium.Regenwasser, true },
            { Medium.WasserfürLandwirtschaftlicheZwecke, true },
            { Medium.Regenabwasser, true },
            { Medium.Schmutzwasser, false },
            { Medium.MagnetventilfreundlichesWasser, false },
            { Medium.Löschwasser, false }
        };
    }
}
