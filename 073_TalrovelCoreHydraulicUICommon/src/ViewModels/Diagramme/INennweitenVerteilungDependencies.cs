namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.Diagramme
{
    /// <summary>
    /// What a trade hands to its nominal diameter distribution chart; the trade's type of it selects
    /// the trade's chart view model (the heating, drinking water and wastewater ones carry no
    /// members).
    /// </summary>
    public interface INennweitenVerteilungDependencies
    {
    }
}
