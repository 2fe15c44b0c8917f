/*
 * Editor for a valve-block shut-off with an editable product; all of its behaviour comes from the
 * base class.
 */
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile;

namespace Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.PropertyGrid.Bauteile;

public class HahnBlockAbsperrungEditorViewModel : BauteilMitEditierbaremProduktPropertyEditorViewModel
{
}
