/*
 * Wraps the single BeschriftungAllgemein group under the Beschriftung element of RbzConfig.
 */
namespace Talrovel.Core.Rbz.Services.Configuration
{
    public class Beschriftung : RbzConfigGroup
    {
        public override string DisplayName => "Beschriftung";

        public BeschriftungAllgemein Allgemein { get; set; }
    }
}
