/*
 * Looks up configuration data for a trade id, either the selected configuration or one picked by
 * its name.
 */
using Talrovel.Core.EntityModel.Pipework.GewerkModel;

namespace Talrovel.Core.Rbz.Services
{
    /// <summary>
    /// Interfaceklasse des RbzConfigurationRepository
    /// </summary>
    public interface IRbzConfigurationRepository
    {
        RbzConfigurationData TryGetSelectedConfiguration(GewerkId gewerkId);
        RbzConfigurationData TryGetConfiguration(GewerkId gewerkId, string configurationName);
    }
}
