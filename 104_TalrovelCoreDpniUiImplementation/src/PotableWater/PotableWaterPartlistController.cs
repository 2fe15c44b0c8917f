/*
 * Supplies the potable-water parts-list generators to the shared PartlistController base. Unlike
 * the heating controller, it receives the over-measured-lengths flag as an injected delegate and
 * passes a component factory to the base. CreateGewerkStücklistenGeneratoren returns two entries:
 * the trade generator and a completion service, which also uses the base's MaterialRepository and
 * BauteilFactory and the completion dependencies delegate. Both entries get the same flag
 * delegate, so they read one shared setting.
 */
using System;
using Talrovel.Common.Data;
using Talrovel.Core.Hydraulic.Services;
using Talrovel.Core.Hydraulic.Services.RohrFolgen;
using Talrovel.Core.Partslist.Generator;
using Talrovel.Core.Partslist.Generator.Trinkwasser;
using Talrovel.Core.Products;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Dpni.Implementation.PotableWater;
using Talrovel.Core.Dpni.Implementation.Shared;
using JetBrains.Annotations;

namespace Talrovel.Core.Dpni.Ui.Implementation.PotableWater
{
    /// <inheritdoc />
    internal class PotableWaterPartlistController : PartlistController
    {
        private readonly Func<IRohrfolgeProvider> _rohrfolgeProviderFunc;
        private readonly IUnfilteredProductData _productData;
        private readonly Func<IDefaultValueProvider> _defaultValueProviderFactory;
        /// <summary>
        /// Never called here; it is only forwarded to the completion service, which decides when
        /// the dependencies are resolved.
        /// </summary>
        private readonly Func<PartslistCompletionDependencies> _partslistCompletionDependenciesFunc;
        private readonly Func<bool> _materialauszugMitÜbermessenenLängenFunc;

        /// <summary>
        /// <see cref="PartlistController"/>.
        /// </summary>
        public PotableWaterPartlistController(
            [NotNull]DpniCalculationBase dpniPotableWater,
            Func<IRohrfolgeProvider> rohrfolgeProviderFunc,
            IUnfilteredProductData productData,
            IMaterialRepository materialRepository,
            IBauteilFactory bauteilFactory,
            Func<IDefaultValueProvider> defaultValueProviderFactory,
            Func<PartslistCompletionDependencies> partslistCompletionDependenciesFunc,
            Func<bool> materialauszugMitÜbermessenenLängenFunc)
            : base(dpniPotableWater, materialRepository, bauteilFactory)
        {
            _rohrfolgeProviderFunc = rohrfolgeProviderFunc;
            _productData = productData;
            _defaultValueProviderFactory = defaultValueProviderFactory;
            _partslistCompletionDependenciesFunc = partslistCompletionDependenciesFunc;
            _materialauszugMitÜbermessenenLängenFunc = materialauszugMitÜbermessenenLängenFunc;
        }

        /// <inheritdoc />
        protected override IGewerkStücklistenGenerator[] CreateGewerkStücklistenGeneratoren()
        {
            // The generator is listed before the completion service. Both receive the same product
            // data and the same flag delegate, while only the completion service gets the
            // repository, factory and completion dependencies.
            return new IGewerkStücklistenGenerator[]
            {
                new TrinkwasserGewerkStücklistenGenerator(
                    _rohrfolgeProviderFunc,
                    _productData,
                    _defaultValueProviderFactory,
                    _materialauszugMitÜbermessenenLängenFunc),
                new TrinkwasserGewerkStücklistenCompletionService(
                    _productData,
                    MaterialRepository,
                    BauteilFactory,
                    _partslistCompletionDependenciesFunc,
                    _materialauszugMitÜbermessenenLängenFunc)
            };
        }
    }
}
