/*
 * Holds one named RbzConfig for one GewerkId; the three properties are set only by the
 * constructor, and ToString joins GewerkId and name with " - ".
 */
using Talrovel.Core.EntityModel.Pipework.GewerkModel;

namespace Talrovel.Core.Rbz.Configuration.Services
{
    public class RbzConfigurationData
    {
        public RbzConfig RbzConfig { get; }

        public string ConfigurationName { get; }

        public GewerkId GewerkId { get; }

        public override string ToString()
        {
            return $"{GewerkId} - {ConfigurationName}";
        }

        public RbzConfigurationData(RbzConfig rbzConfig, string configurationName, GewerkId gewerkId)
        {
            RbzConfig = rbzConfig;
            ConfigurationName = configurationName;
            GewerkId = gewerkId;
        }
    }
}
