using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Diagramme;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.Diagramme
{
    /// <summary>
    /// What the drinking-water trade hands to its nominal diameter distribution chart; it carries no
    /// members (as the heating and wastewater ones).
    /// </summary>
    public class TrinkwasserNennweitenVerteilungDependencies : INennweitenVerteilungDependencies
    {
    }
}
