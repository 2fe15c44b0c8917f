/*
 * Supplies the heating trade's parts-list generation to the shared PartlistController base. The
 * constructor hands the heating calculation and material repository to the base with no component
 * factory, and keeps the injected providers as delegates rather than resolved values, leaving it
 * to the generator when to call them. The over-measured-lengths flag is not injected but is
 * derived from the heating options of the same calculation. CreateGewerkStücklistenGeneratoren
 * then bundles these delegates into one generator.
 */
using System;
using Talrovel.Common.Data;
using Talrovel.Core.Hydraulic.Services.RohrFolgen;
using Talrovel.Core.Partslist.Generator;
using Talrovel.Core.Partslist.Generator.Trinkwasser;
using Talrovel.Core.Products;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Dpni.Implementation.Heating;
using Talrovel.Core.Dpni.Implementation.Shared;
using Talrovel.Core.Dpni.Ui.Implementation.Shared;
using JetBrains.Annotations;

namespace Talrovel.Core.Dpni.Ui.Implementation.Heating
{
    /// <inheritdoc />
    internal class HeatingPartlistController : PartlistController
    {
        private readonly Func<IRohrfolgeProvider> _rohrfolgeProviderFunc;
        private readonly IUnfilteredProductData _productData;
        private readonly Func<IDefaultValueProvider> _defaultValueProviderFactory;
        private readonly Func<bool> _materialauszugMitÜbermessenenLängenFunc;

        /// <summary>
        /// <see cref="PartlistController"/>.
        /// </summary>
        public HeatingPartlistController(
            [NotNull]DpniHeating dpniHeating,
            Func<IRohrfolgeProvider> rohrfolgeProviderFunc,
            IUnfilteredProductData productData,
            IMaterialRepository materialRepository,
            Func<IDefaultValueProvider> defaultValueProviderFactory)
            : base(dpniHeating, materialRepository, null)
        {
            _rohrfolgeProviderFunc = rohrfolgeProviderFunc;
            _productData = productData;
            _defaultValueProviderFactory = defaultValueProviderFactory;
            // Reads the flag through the option chain each time the delegate runs instead of
            // copying it now, so a change to the heating options after construction is still seen
            // during generation.
            _materialauszugMitÜbermessenenLängenFunc = () => dpniHeating.HeizungsOptionen.HeizungsBerechnungsOptionen
                .HeizungsBauteilEigenschaftenOptionen.MaterialauszugMitÜbermessenenLängen;
        }

        /// <inheritdoc />
        protected override IGewerkStücklistenGenerator[] CreateGewerkStücklistenGeneratoren()
        {
            // Heating yields just one generator; the potable water controller adds a completion
            // service as well.
            return new IGewerkStücklistenGenerator[]
            {
                new GewerkStücklistenGenerator(
                    _rohrfolgeProviderFunc,
                    _productData,
                    _defaultValueProviderFactory,
                    _materialauszugMitÜbermessenenLängenFunc),
            };
        }
    }
}
