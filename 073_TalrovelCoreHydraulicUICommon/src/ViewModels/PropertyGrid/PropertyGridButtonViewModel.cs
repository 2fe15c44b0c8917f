/*
 * Declares an empty class with no members in this namespace.
 */
namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid
{
    public class PropertyGridButtonViewModel
    {
    }
}
