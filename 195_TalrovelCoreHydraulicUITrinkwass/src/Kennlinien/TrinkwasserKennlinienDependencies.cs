/*
 * Bundles the drinking-water services that curve view models need, on top of the material and
 * manufacturer repositories passed to the base class. Every value is set once in the constructor
 * and exposed through get-only properties, and none of them is checked for null here.
 */
using System;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Kennlinien;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Material.Model;
using Talrovel.Core.Produktdaten.Services.Contracts;
using Talrovel.Material.TechnicalData.Repositories;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.Kennlinien
{
    public class TrinkwasserKennlinienDependencies : KennlinienDependencies
    {
        public ITechnischeDatenRepository TechnischeDatenRepository { get; }
        public INormVolumenstromRepository NormVolumenstromRepository { get; }
        /// <summary>
        /// Options come from a factory, which a consumer calls when it needs them, instead of
        /// holding one instance fixed at construction time.
        /// </summary>
        public Func<TrinkwasserOptionen> TrinkwasserOptionenFactory { get; }
        public PwcStrömungsteilerAnalyseResultGetter PwcStrömungsteilerAnalyseResultGetter { get; }

        public TrinkwasserKennlinienDependencies(
            IMaterialRepository materialRepository,
            IManufacturerRepository manufacturerRepository,
            ITechnischeDatenRepository technischeDatenRepository,
            INormVolumenstromRepository normVolumenstromRepository,
            Func<TrinkwasserOptionen> trinkwasserOptionenFactory,
            PwcStrömungsteilerAnalyseResultGetter pwcStrömungsteilerAnalyseResultGetter)
            : base(materialRepository, manufacturerRepository)
        {
            TechnischeDatenRepository = technischeDatenRepository;
            NormVolumenstromRepository = normVolumenstromRepository;
            TrinkwasserOptionenFactory = trinkwasserOptionenFactory;
            PwcStrömungsteilerAnalyseResultGetter = pwcStrömungsteilerAnalyseResultGetter;
        }
    }
}
