/*
 * Extension method that creates any RohrfolgeProvider subtype through its parameterless
 * constructor and fills its three repositories, two from the options view model itself and one
 * from the product data.
 */
using Talrovel.Core.Hydraulic.Services.RohrFolgen;
using Talrovel.Core.Products;

namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen.Factories;

public static class RohrFolgeProviderFactory
{
    public static TRohrfolgeProvider CreateRohrFolgeProvider<TRohrfolgeProvider>(
        this OptionenViewModel optionenViewModel,
        IProductData productData
    )
        where TRohrfolgeProvider : RohrfolgeProvider, new()
    {
        // A null productData throws here on property access, while a null optionenViewModel is not
        // checked by this method and goes straight to both repository properties.
        var rohrFolgeProvider = new TRohrfolgeProvider
        {
            AktiveRohrfolgenRepository = optionenViewModel,
            ProduktfolgenGruppenRepository = productData.ProduktfolgenGruppenRepository,
            RohrConfigurationRepository = optionenViewModel
        };

        return rohrFolgeProvider;
    }
}
