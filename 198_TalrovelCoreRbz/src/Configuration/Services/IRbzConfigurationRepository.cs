/*
 * Lookup of RbzConfigurationData by GewerkId; the shown implementation returns null when no
 * selection or named configuration matches.
 */
using Talrovel.Core.EntityModel.Pipework.GewerkModel;

namespace Talrovel.Core.Rbz.Configuration.Services
{
    public interface IRbzConfigurationRepository
    {
        RbzConfigurationData TryGetSelectedConfiguration(GewerkId gewerkId);

        RbzConfigurationData TryGetConfiguration(GewerkId gewerkId, string configurationName);
    }
}
