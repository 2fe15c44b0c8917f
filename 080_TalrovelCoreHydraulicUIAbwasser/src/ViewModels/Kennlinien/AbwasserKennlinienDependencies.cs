/*
 * Passes the material and manufacturer repositories unchanged to KennlinienDependencies, giving
 * the wastewater curve factories their own dependency type.
 */
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Kennlinien;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Material.Model;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.Kennlinien
{
	public class AbwasserKennlinienDependencies(IMaterialRepository materialRepository, IManufacturerRepository manufacturerRepository)
		: KennlinienDependencies(materialRepository, manufacturerRepository)
	{
	}
}
