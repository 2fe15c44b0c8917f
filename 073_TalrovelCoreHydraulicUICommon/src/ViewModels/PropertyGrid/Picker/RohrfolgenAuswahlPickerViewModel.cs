/*
 * Picker over IProduktfolge values that also carries product data and a manufacturer repository
 * for consumers of the picker, both stored as given.
 */
using System;
using System.Collections.Generic;
using Talrovel.Core.Material.Model;
using Talrovel.Core.Products;
using Talrovel.Material.ProductSeries.Contracts;

namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Picker
{
    public class RohrfolgenAuswahlPickerViewModel : PickerViewModel<IProduktfolge>
    {
        public IProductData ProductData { get; }
        public IManufacturerRepository ManufacturerRepository { get; }

        /// <summary>
        /// Arguments pass to the generic base in its own order, with the editing check before the
        /// selection editor factory. displayMemberPath is not forwarded, so the base default
        /// applies.
        /// </summary>
        public RohrfolgenAuswahlPickerViewModel(IProductData productData,
            IManufacturerRepository manufacturerRepository,
            Func<IEnumerable<IProduktfolge>> getAvailableItems,
            Func<IProduktfolge> getProperty, Action<IProduktfolge> setProperty,
            Func<bool> getIsUserValue,
            Func<bool> getIsEditingEnabled = null,
            Func<object, IEnumerable<object>, object> getItemSelectionEditorFactory = null,
            bool canSelectItem = true) :
            base(getAvailableItems, getProperty, setProperty, getIsUserValue,
                getIsEditingEnabled, getItemSelectionEditorFactory, canSelectItem)
        {
            ProductData = productData;
            ManufacturerRepository = manufacturerRepository;
        }
    }
}
