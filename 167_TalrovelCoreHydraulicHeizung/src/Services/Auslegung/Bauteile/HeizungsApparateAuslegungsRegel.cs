/*
 * Assigns a product to every ApparatBasis component found on the given Teilstrecken. Each one is
 * sized by the largest pressure loss it may cause at its Teilstrecke's heating flow, medium and
 * fluid temperature.
 */
using System.Linq;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Fluid.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Fluid.Extensions;
using Talrovel.Core.Hydraulic.Heizung.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Heizung.Ergebnisse;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Products;
using Talrovel.Material.TechnicalData;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Auslegung.Bauteile
{
    public class HeizungsApparateAuslegungsRegel
    {
        private readonly IProductData _productData;

        public HeizungsApparateAuslegungsRegel(IProductData productData)
        {
            _productData = productData;
        }

        public void ErmittleProdukte(System.Collections.Generic.IEnumerable<Teilstrecke> alleTeilstrecken,
            HeizungsDimensionierungsOptionen dimensioningOptions)
        {
            // This is the default limit from the options; a component's own
            // FestgelegterMaxDruckverlust takes precedence in ErmittleProdukt.
            var festgelegterMaxDruckverlust = dimensioningOptions.BauteileOptions.MaxDruckverlustWärmemengenzähler;
            foreach (var teilstrecke in alleTeilstrecken)
            {
                // A component on several Teilstrecken is sized once per Teilstrecke, and the last
                // one processed determines its product.
                foreach (var apparat in teilstrecke.Bauteile.OfType<ApparatBasis>())
                {
                    ErmittleProdukt(apparat, teilstrecke, festgelegterMaxDruckverlust);
                }
            }
        }

        private void ErmittleProdukt(ApparatBasis apparat, Teilstrecke teilstrecke, DruckVerlust festgelegterMaxDruckverlust)
        {
            var produktfolge = apparat.TryGetProduktfolge(_productData.ProduktfolgeProvider);
            // Stays null when no product sequence exists, so SetProdukt below clears any product
            // set earlier.
            IApparat passenderApparat = null;

            if (produktfolge != null)
            {
                var maxDruckverlust =  apparat.Merkmale.FestgelegterMaxDruckverlust ?? festgelegterMaxDruckverlust;
                var apparatDatenListe = apparat.GetProdukte<IApparat>(_productData.TechnischeDatenRepository, produktfolge).ToArray();

                // Reading Volumenstrom.Value throws if the Teilstrecke has no flow set.
                passenderApparat = ApparatBasisExtensions.DimensioniereApparatNachMaximalZulässigeDruckdifferenz(
                           apparat, apparatDatenListe, produktfolge.IsFestgelegt, teilstrecke.AuslegungsFall.GetHeizungsDaten().Volumenstrom.Value, maxDruckverlust,
                           teilstrecke.Medium, teilstrecke.FluidTemperatur);
            }

            apparat.SetProdukt(passenderApparat);
        }
    }
}
