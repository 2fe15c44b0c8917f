/*
 * Base of the configuration groups; DisplayName is null here, and each group shown overrides it
 * with its own label.
 */
namespace Talrovel.Core.Rbz.Configuration
{
    public class RbzConfigGroup
    {
        public virtual string DisplayName { get; }
    }
}
