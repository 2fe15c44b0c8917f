/*
 * Adds no members of its own and uses the regulating valve editor unchanged.
 */
using Talrovel.Core.Hydraulic.UI.Common.Properties;
using System.ComponentModel.DataAnnotations;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.PropertyGrid.Bauteile
{
    public class AutomatischesRegulierVentilEditorViewModel : RegulierVentilEditorViewModel
    {
    }
}
