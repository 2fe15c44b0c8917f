/*
 * Provides the grouping providers offered for a parts list: one groups by manufacturer, the other
 * by discount group. Both resolve unknown manufacturer names through the same handler. Every call
 * builds new instances.
 */
using System.Collections.Generic;

using Talrovel.Common.Partslist.Services;
using Talrovel.Common.Partslist.Services.Gruppierung;

namespace Talrovel.Common.Partslist.Factories
{
    public static class GliederungsProviderFactory
    {
        public static IGruppierungsProvider[] Get(GetUnknownManufacturerNameHandler getUnknownManufacturerNameHandler)
        {
            var gliederungsProvider = new List<IGruppierungsProvider>()
            {
                new HerstellerGruppierungsProvider(getUnknownManufacturerNameHandler),
                new RabattgruppenGruppierungsProvider(getUnknownManufacturerNameHandler)
            };

            return gliederungsProvider.ToArray();
        }
    }
}
