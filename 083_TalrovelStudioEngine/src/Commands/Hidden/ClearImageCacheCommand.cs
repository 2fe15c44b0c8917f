/*
 * Registers a hidden "ClearImageCache" studio command that, when run non-interactively, asks the
 * injected material repository to clear its image cache.
 */
using Talrovel.Core.Material.Contracts;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.Engine.Commands.Hidden
{
	[CommandRegistration("ClearImageCache", Hidden = true)]
	internal class ClearImageCacheCommand : StudioCommand
	{
		private readonly IMaterialRepository _materialRepository;

		public ClearImageCacheCommand(IMaterialRepository materialRepository)
		{
			_materialRepository = materialRepository;
		}

		public override void ExecuteNonInteractive()
		{
			_materialRepository.ClearImageCache();
		}
	}
}
