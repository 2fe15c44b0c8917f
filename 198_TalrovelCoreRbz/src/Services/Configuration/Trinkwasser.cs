/*
 * Groups the Trinkwasser settings into an Allgemein group and a LeitungsFührung group under
 * RbzConfig.
 */
namespace Talrovel.Core.Rbz.Services.Configuration
{
    public class Trinkwasser : RbzConfigGroup
    {
        public override string DisplayName => "Trinkwasser";

        public TrinkwasserAllgemein Allgemein { get; set; }

        public TrinkwasserLeitungsFührung LeitungsFührung { get; set; }
    }
}
