using Talrovel.Common.Physics.Fluids;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Auslegung.RohrFilter
{
    public interface IHeizungsTeilstreckenRohrFilter
    {
        /// <summary>
        /// Identifies the filter.
        /// </summary>
        string Id { get; }
        /// <summary>
        /// Sets where this filter ranks among the other pipe filters.
        /// </summary>
        int Priority { get; }

        /// <summary>
        /// Filtern der die Anforderungen erfüllenden Rohre.
        /// </summary>
        /// <param name="verfügbareRohre">Alle verfügbaren Rohre</param>
        /// <param name="teilstrecke">Teilstrecke</param>
        /// <param name="fluid">Fluidmedium</param>
        /// <param name="args">Filter argumente</param>
        IRohr[] FiltereZulässigeHeizungsRohre(IRohr[] verfügbareRohre, Teilstrecke teilstrecke, IFluid fluid, IHeizungsRohrFilterArgs args);
    }
}
