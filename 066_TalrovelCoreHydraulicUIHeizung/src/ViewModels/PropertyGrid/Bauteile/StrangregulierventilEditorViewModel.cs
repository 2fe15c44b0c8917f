/*
 * Declares a property-grid editor type that adds no members to RegulierventilEditorViewModel, so
 * all of its properties, pickers and model handling come unchanged from that base class.
 */
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Picker;
using Talrovel.Core.Hydraulic.UI.Heizung.Extensions;
using Talrovel.Core.Hydraulic.UI.Heizung.Properties;

namespace Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.PropertyGrid.Bauteile
{
    public class StrangregulierventilEditorViewModel : RegulierventilEditorViewModel
    {
    }
}
