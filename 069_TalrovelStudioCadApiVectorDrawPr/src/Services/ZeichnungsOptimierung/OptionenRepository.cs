/*
 * Stores ZeichnungsOptimierungsPreset objects through the studio presets base class, using the
 * .dcp extension, the file name ZeichnungsOptimierungsOptionen.dcp and CreateDefault as the
 * default factory.
 */
using Talrovel.Common.Services.Contracts.Configuration;
using Talrovel.Studio.Engine.Services.Persistence;

namespace Talrovel.Studio.CadApi.VectorDrawProvider.Services.ZeichnungsOptimierung
{
    public class OptionenRepository : StudioPresetsRepository<ZeichnungsOptimierungsPreset>
    {
        public OptionenRepository(IApplicationFolders applicationFolders)
            : base(applicationFolders, ".dcp", "ZeichnungsOptimierungsOptionen.dcp", ZeichnungsOptimierungsPreset.CreateDefault)
        { }
    }
}
