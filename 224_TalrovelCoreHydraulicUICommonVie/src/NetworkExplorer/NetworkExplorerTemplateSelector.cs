namespace Talrovel.Core.Hydraulic.UI.Common.Views.NetworkExplorer
{
    /// <summary>
    /// Chooses the trade's explorer view for the trade's NetworkExplorerViewModel; the trade UIs map their
    /// view models to their controls at start-up (AbwasserUI: AbwasserNetworkExplorerControl).
    /// </summary>
    public class NetworkExplorerTemplateSelector : Talrovel.Common.WPF.TemplateSelectors.TemplateSelector
    {
    }
}
