namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.PropertyGrid.Bauteile;

using Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;

/// <summary>
///     ViewModel des <see cref="EinzelVerbraucherNpw" />
/// </summary>
public class EinzelVerbraucherNpwEditorViewModel : GenericEinzelVerbraucherEditorViewModel<EinzelVerbraucherNpw>
{
}
