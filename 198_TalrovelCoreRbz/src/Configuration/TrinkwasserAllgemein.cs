/*
 * Group labelled "Allgemein" that carries no settings beyond its label.
 */
namespace Talrovel.Core.Rbz.Configuration
{
    public class TrinkwasserAllgemein : RbzConfigGroup
    {
        public override string DisplayName => "Allgemein";
    }
}
