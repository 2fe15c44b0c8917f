/*
 * Gives subclasses the model typed as RückstauVerschluss and adds no grid properties of its own.
 * The cast throws if the model is of another type.
 */
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.PropertyGrid.Bauteile;

internal class RückstauVerschlussEditorViewModel : BauteilMitBauteilIdPropertyEditorViewModel
{
    protected RückstauVerschluss BodenRückstauVerschluss => (RückstauVerschluss) Model;
}
