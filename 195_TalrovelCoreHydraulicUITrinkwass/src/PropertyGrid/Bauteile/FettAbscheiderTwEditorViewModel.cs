namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.PropertyGrid.Bauteile
{
    using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;

    /// <summary>
    /// Eine ViewModel für einen FettAbscheider.
    /// </summary>
    internal class FettAbscheiderTwEditorViewModel : GenericEinzelVerbraucherEditorViewModel<FettAbscheiderTw>
    {
    }
}
