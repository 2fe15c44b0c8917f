/*
 * Adds nothing to the editable-product editor; the safety valve editor derives from it.
 */
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile;

namespace Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.PropertyGrid.Bauteile;

public class HeizungsTerminierungsBauteilEditorViewModel : BauteilMitEditierbaremProduktPropertyEditorViewModel;
