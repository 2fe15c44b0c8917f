/*
 * Wraps the single ArchitekturAllgemein group under the Architektur element of RbzConfig.
 */
namespace Talrovel.Core.Rbz.Services.Configuration
{
    public class Architektur : RbzConfigGroup
    {
        public override string DisplayName => "Architektur";

        public ArchitekturAllgemein Allgemein { get; set; }
    }
}
