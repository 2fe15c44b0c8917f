/*
 * Adds nothing to BauteilMitDatanormInfosPropertyEditorViewModel, so the grid shows only the
 * inherited properties.
 */
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.PropertyGrid.Bauteile;

internal class ReinigungsöffnungEditorViewModel : BauteilMitDatanormInfosPropertyEditorViewModel
{ }
