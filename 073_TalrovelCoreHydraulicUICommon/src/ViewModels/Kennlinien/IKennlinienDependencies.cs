/*
 * Empty base class shared by Kennlinien dependency types and factory lookups.
 */
namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.Kennlinien;

public class IKennlinienDependencies
{
}
