/*
 * Builds the trade-specific part-list generators for the waste-water calculation. The constructor
 * hands the calculation, material repository and component factory to the base class and keeps the
 * other dependencies, most of them as factory delegates. Each time the base asks for generators, a
 * new array is built from these stored dependencies. It pairs the waste-water list generator with
 * its completion service, so both get the same product data. The delegates are passed on without
 * being invoked here, so their values are produced only when the generators call them.
 */
using System;
using Talrovel.Common.Data;
using Talrovel.Core.Dpni.Implementation.Shared;
using Talrovel.Core.Dpni.Implementation.WasteWater;
using Talrovel.Core.Dpni.Ui.Implementation.Shared;
using Talrovel.Core.Hydraulic.Services;
using Talrovel.Core.Hydraulic.Services.RohrFolgen;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Partslist.Generator;
using Talrovel.Core.Partslist.Generator.Abwasser;
using Talrovel.Core.Products;

namespace Talrovel.Core.Dpni.Ui.Implementation.WasteWater
{
    internal class WasteWaterPartlistController : PartlistController
    {
        /// <summary>
        /// Kept as a delegate rather than a provider instance, so the generator gets the provider
        /// only when it invokes the delegate.
        /// </summary>
        private readonly Func<IRohrfolgeProvider> _rohrfolgeProviderFunc;
        private readonly IUnfilteredProductData _productData;
        private readonly Func<IDefaultValueProvider> _defaultValueProviderFactory;
        /// <summary>
        /// Boolean delegate forwarded unevaluated to the list generator, which reads it when it
        /// calls the delegate.
        /// </summary>
        private readonly Func<bool> _materialauszugMitÜbermessenenLängenFunc;
        private Func<PartslistCompletionDependencies> _partslistCompletionDependenciesFunc;

        public WasteWaterPartlistController(DpniCalculationBase dpniWasteWater,
                                            Func<IRohrfolgeProvider> rohrfolgeProviderFunc,
                                            IUnfilteredProductData productData,
                                            IMaterialRepository materialRepository,
                                            IBauteilFactory bauteilFactory,
                                            Func<IDefaultValueProvider> defaultValueProviderFactory,
                                            Func<bool> materialauszugMitÜbermessenenLängenFunc,
                                            Func<PartslistCompletionDependencies> partslistCompletionDependenciesFunc)
            : base(dpniWasteWater, materialRepository, bauteilFactory)
        {
            _rohrfolgeProviderFunc = rohrfolgeProviderFunc;
            _productData = productData;
            _defaultValueProviderFactory = defaultValueProviderFactory;
            _materialauszugMitÜbermessenenLängenFunc = materialauszugMitÜbermessenenLängenFunc;
            _partslistCompletionDependenciesFunc = partslistCompletionDependenciesFunc;
        }

        protected override IGewerkStücklistenGenerator[] CreateGewerkStücklistenGeneratoren()
        {
            // New instances on every call, with the list generator first and the completion
            // service second.
            return new IGewerkStücklistenGenerator[]
                   {
                       new AbwasserGewerkStücklistenGenerator(_rohrfolgeProviderFunc, _productData, _defaultValueProviderFactory, _materialauszugMitÜbermessenenLängenFunc),
                       new AbwasserGewerkStücklistenCompletionService(_productData, MaterialRepository, BauteilFactory, _partslistCompletionDependenciesFunc),
                   };
        }
    }
}
