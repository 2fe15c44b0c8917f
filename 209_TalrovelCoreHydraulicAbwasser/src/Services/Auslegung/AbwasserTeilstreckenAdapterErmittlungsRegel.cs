/*
 * Specialises the inherited adapter-determination rule for wastewater runs by overriding three
 * permission flags, leaving the search itself to the base class and its injected services.
 */
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Services.Auslegung;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Products;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung
{
    public class AbwasserTeilstreckenAdapterErmittlungsRegel : TeilstreckenAdapterErmittlungsRegel
    {
        public AbwasserTeilstreckenAdapterErmittlungsRegel(IProductServices productServices, IMessageCollection messageCollection, TeilstreckeAnBauteilAdapterErmittlungsRegel teilstreckeAnBauteilAdapterErmittlungsRegel)
        : base(productServices, messageCollection, teilstreckeAnBauteilAdapterErmittlungsRegel)
        {
        }

        /// <summary>
        /// Nominal-size widening and nipple-to-nipple adapters are switched off here, while
        /// socket-to-socket adapters stay allowed.
        /// </summary>
        protected override bool ErlaubeDnErweiterung => false;
        protected override bool ErlaubeNippNipp => false;
        protected override bool ErlaubeMuffMuff => true;
    }
}
