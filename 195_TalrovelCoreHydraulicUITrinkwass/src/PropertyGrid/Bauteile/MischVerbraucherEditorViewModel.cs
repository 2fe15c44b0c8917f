/*
 * Specialises the generic mixed-consumer editor to IMischVerbraucher and adds nothing else.
 */
using Talrovel.Core.Hydraulic.UI.Common;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile;
using Talrovel.Core.Produktdaten.Services.Contracts;
using System.ComponentModel.DataAnnotations;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.Properties;
using Talrovel.TelerikUtils.Extensions;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.PropertyGrid.Bauteile
{
    public class MischVerbraucherEditorViewModel : GenericMischverbraucherEditorViewModel<IMischVerbraucher>
    {
    }
}
