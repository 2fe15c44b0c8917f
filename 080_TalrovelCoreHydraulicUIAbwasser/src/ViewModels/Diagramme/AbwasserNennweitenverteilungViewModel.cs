using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Diagramme;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.Diagramme
{
    /// <summary>
    /// The wastewater trade's dependencies of the nominal diameter chart; their type alone selects
    /// the wastewater chart (AbwasserUI registers it).
    /// </summary>
    public class AbwasserNennweitenVerteilungDependencies : INennweitenVerteilungDependencies
    {
    }

    /// <summary>
    /// Nominal diameter chart of a wastewater design result: the common distribution of the sized
    /// pipes per nominal diameter and medium.
    /// </summary>
    public class AbwasserNennweitenverteilungViewModel : NennweitenverteilungViewModel
    {
    }
}
