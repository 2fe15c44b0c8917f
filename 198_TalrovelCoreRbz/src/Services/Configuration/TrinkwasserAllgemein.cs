/*
 * An empty Trinkwasser group whose only member is its DisplayName.
 */
namespace Talrovel.Core.Rbz.Services.Configuration
{
    public class TrinkwasserAllgemein : RbzConfigGroup
    {
        public override string DisplayName => "Allgemein";
    }
}
