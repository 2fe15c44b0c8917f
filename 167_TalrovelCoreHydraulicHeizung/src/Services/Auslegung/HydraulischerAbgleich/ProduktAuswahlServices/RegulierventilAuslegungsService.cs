/*
 * Base class for regulating-valve sizing services. It keeps the product data and adapter rule
 * passed to its constructor, and it lets subclasses total the pressure loss of the reducers fitted
 * to a pipe section.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Services.Contracts;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Heizung.Ergebnisse;
using Talrovel.Core.Hydraulic.Services.Auslegung;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Products;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Auslegung.HydraulischerAbgleich.ProduktAuswahlServices
{
    public abstract class RegulierventilAuslegungsService
    {
        protected readonly IBauteilAdapterErmittlungsRegel BauteilAdapterErmittlungsRegel;
        protected readonly IProductData ProductData;

        protected RegulierventilAuslegungsService(IProductData productData,
            IBauteilAdapterErmittlungsRegel bauteilAdapterErmittlungsRegel)
        {
            ProductData = productData;
            BauteilAdapterErmittlungsRegel = bauteilAdapterErmittlungsRegel;
        }

        /// <summary>
        /// Every reducer is evaluated under the same design conditions: the section's fluid and
        /// flow, its design temperature, the pipe's inner diameter and the flow direction. The
        /// losses are then added, so two reducers of 20 hPa each give 40 hPa.
        /// </summary>
        protected DruckVerlust BerechneDruckverlustDurchAdapter(Teilstrecke teilstrecke,
            IEnumerable<Reduzierstück> reduzierstücke)
        {
            var auslegungsFall = teilstrecke.AuslegungsFall;
            var auslegungsVolumenstrom = auslegungsFall.GetHeizungsDaten().Volumenstrom.Value;

            return reduzierstücke.Sum(rd => rd.BerechneDruckverlust(auslegungsFall.GetHeizungsDaten().Fluid,
                auslegungsVolumenstrom,
                teilstrecke.AuslegungsTemperatur.Value,
                teilstrecke.Rohr.Innendurchmesser,
                auslegungsFall.Fließrichtung));
        }
    }
}
