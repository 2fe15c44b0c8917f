/*
 * Assembles a trade's pipe options. CreateRohrOptions builds a provider of the given
 * RohrfolgeProvider subtype through CreateRohrFolgeProvider, wraps it in a RohrfolgeErmittler, and
 * pairs it with a bend center built from the same options' laying types.
 */
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Services.Auslegung.NennweitenErmittlung;
using Talrovel.Core.Products;

namespace Talrovel.Core.Hydraulic.Services.RohrFolgen
{
    /// <summary>
    /// Builds a trade's pipe series provider and pipe options from the stored options.
    /// </summary>
    public static class RohrOptionsFactory
    {
        public static TRohrfolgeProvider CreateRohrFolgeProvider<TRohrfolgeProvider>(IProductData productData,
            Contracts.Optionen.Immutable.Optionen optionen)
            where TRohrfolgeProvider : RohrfolgeProvider, new()
        {
            // The new() constraint lets the subtype be created here. Its repositories come from
            // the options' symbol-to-series mappings, the product data's group repository, and a
            // configuration repository built from the options.
            return new TRohrfolgeProvider
            {
                AktiveRohrfolgenRepository = new AktiveRohrUndProduktfolgenRepository(optionen.SymbolToProduktfolgeMappings),
                ProduktfolgenGruppenRepository = productData.ProduktfolgenGruppenRepository,
                RohrConfigurationRepository = new RohrConfigurationRepository(optionen)
            };
        }

        public static RohrOptions CreateRohrOptions<TRohrfolgeProvider>(IProductData productData,
            Contracts.Optionen.Immutable.Optionen optionen)
            where TRohrfolgeProvider : RohrfolgeProvider, new()
        {
            return new RohrOptions(new RohrfolgeErmittler(CreateRohrFolgeProvider<TRohrfolgeProvider>(productData, optionen)),
                new RohrBiegeCenter(optionen.VerlegeArten));
        }
    }
}
