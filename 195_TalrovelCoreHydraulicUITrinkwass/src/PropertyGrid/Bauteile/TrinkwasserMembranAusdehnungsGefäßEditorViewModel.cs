/*
 * Supplies a separate editor type whose whole behaviour comes from
 * BauteilMitZetaWertEditorViewModel, because it declares no members of its own.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Services;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher.Tresore;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Picker;
using Talrovel.Core.Hydraulic.UI.Fluid.ViewModels.PropertyGrid.Bauteile;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.Properties;
using Talrovel.Core.Material;
using Talrovel.Material.TechnicalData.Tresore;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;
using System.ComponentModel.DataAnnotations;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.PropertyGrid.Bauteile
{
    /// <summary>
    /// Members added or overridden here apply only to this type, while everything it shows and
    /// edits today is inherited unchanged from the base class.
    /// </summary>
    public class TrinkwasserMembranAusdehnungsGefäßEditorViewModel : BauteilMitZetaWertEditorViewModel
    {
    }
}
