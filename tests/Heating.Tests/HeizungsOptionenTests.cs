using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Heizung.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Heizung.Extensions;
using Xunit;

namespace Heating.Tests
{
    /// <summary>
    /// 167's HeizungsOptionsExtensions on the heating options: new symbol-to-product-line mappings
    /// give new options that carry every other option unchanged and leave the input as it was.
    /// </summary>
    public class HeizungsOptionenTests
    {
        [Fact]
        public void NewProductLineMappingsGiveNewOptionsAndLeaveTheInputUnchanged()
        {
            var erfassung = new HeizungsErfassungsOptionen(new[] { new SymbolToPrefixMappingOptionen("HK", "RAD") }, true);
            var berechnung = new HeizungsBerechnungsOptionen(null, null, null, null, new HeizungsBauteilEigenschaftenOptionen(true));
            var alt = new[] { new SymbolToProduktfolgeMappingOptionen("Stahl", "HK") };
            var rohre = new AusgeblendetesRohrOptionen[0];
            var verlegeArten = new VerlegeArtOptionen[0];
            var optionen = new HeizungsOptionen(erfassung, berechnung, null, true, false, alt, rohre, verlegeArten);

            var neu = optionen.WithSymbolToProduktfolgeMappings(new[] { new SymbolToProduktfolgeMappingOptionen("Kupfer", "HK") });

            Assert.NotSame(optionen, neu);
            Assert.Equal("Kupfer", Assert.Single(neu.SymbolToProduktfolgeMappings).ProduktfolgeId);
            Assert.Same(alt, optionen.SymbolToProduktfolgeMappings);
            Assert.Same(erfassung, neu.HeizungsErfassungsOptionen);
            Assert.Same(berechnung, neu.HeizungsBerechnungsOptionen);
            Assert.Same(rohre, neu.AusgeblendeteRohre);
            Assert.Same(verlegeArten, neu.VerlegeArten);
            Assert.True(neu.OptionenSindKonfiguriert);
            // an empty manufacturer falls back to the default one, and stays so in the copy
            Assert.Equal("telviro", neu.HerstellerId);
            Assert.Equal("RAD", neu.HeizungsErfassungsOptionen.TryGetPrefix("HK"));
        }
    }
}
