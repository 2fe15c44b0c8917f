using System;
using Talrovel.Common.Collections;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Core.Hydraulic.Teilstrecken
{
    /// <summary>
    /// The pipe sizing of the drinking-water (079) and pressure-drainage (209) design opens a caching
    /// block around its search; the values of one section, pipe, flow and temperature are kept only
    /// while a block is open.
    /// </summary>
    public partial class VolumenstromAbhängigeTeilstreckenDaten
    {
        private static readonly Cache<Tuple<Teilstrecke, IRohr, Volumenstrom, Temperatur, Länge?>, VolumenstromAbhängigeTeilstreckenDaten> DatenCache =
            new Cache<Tuple<Teilstrecke, IRohr, Volumenstrom, Temperatur, Länge?>, VolumenstromAbhängigeTeilstreckenDaten>();

        public static IDisposable CreateCachingBlock() => DatenCache.CreateCachingBlock();

    }
}
