/*
 * Flags every designed regulating valve whose differential pressure exceeds the noise-limit
 * maximum stored for its chosen product. Execute looks up each valve's article through the
 * technical data repository of the injected product data and tests it with IsvalidDifferenzDruck.
 * It yields one message per offending valve, showing that maximum in hPa. Valves without a chosen
 * article, and products with no such maximum, are never reported.
 */
namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Validation.ErgebnisValidierung.Allgemein {
    using System.Collections.Generic;
    using System.Linq;

    using Talrovel.Common.Domaintypes.Thermodynamik;
    using Talrovel.Common.DomainTypes.Globalization;
    using Talrovel.Common.Services;
    using Talrovel.Common.UiServices.Messages;
    using Talrovel.Core.Hydraulic.Extensions;
    using Talrovel.Core.Hydraulic.Fluid.Bauteile.Einbauteile;
    using Talrovel.Core.Hydraulic.Model;
    using Talrovel.Core.Hydraulic.Services.Auslegung;
    using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
    using Talrovel.Core.Hydraulic.Trinkwasser.Services.Validation.ErgebnisValidierung.Trinkwasser;
    using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;
    using Talrovel.Core.Products;
    using Talrovel.Material.TechnicalData;
    using Talrovel.Messages.Contracts;
    using Talrovel.Messages.Services;

    public class RegulierventilDifferenzdruckValidierungsRegel
        : ServiceRule, ITrinkwasserResultValidationRule {
        /// <summary>
        /// Supplies the technical data repository that GetProdukt needs to turn a valve's chosen
        /// article into its product data.
        /// </summary>
        private readonly IProductData _productData;

        public RegulierventilDifferenzdruckValidierungsRegel(IProductData productData)
            : base(
                "RegulierventilValidierung",
                "Überprüft für alle Regulierventile, ob der max. zulässige Differenzdruck überschritten wurde") {
            this._productData = productData;
        }

        /// <summary>
        /// Runs as an iterator, so nothing is looked up until the caller enumerates, and each new
        /// enumeration repeats the product lookups. The options argument is not read.
        /// </summary>
        public IEnumerable<IMessage> Execute(
            IAuslegungsErgebnis auslegungsErgebnis,
            TrinkwasserOptionen berechnungsOptions) {
            // Only a valve with a chosen article can be resolved to a product, so the others are
            // dropped before GetProdukt is called.
            var regelInvalidArmature = from regulierVentil in auslegungsErgebnis.Bauteile.OfType<RegulierVentil>()
                where regulierVentil.AusgelegterArtikel != null
                select new
                           {
                           regulierVentil,
                           regulierArmatur =
                               regulierVentil.GetProdukt<IArmatur>(this._productData.TechnischeDatenRepository, regulierVentil.AusgelegterArtikel)
                           } into a where a.regulierArmatur.MaximalerDifferenzDruckGeräuschgrenze.HasValue && !this.IsvalidDifferenzDruck(a.regulierVentil, a.regulierArmatur.MaximalerDifferenzDruckGeräuschgrenze.Value)
                           select new
                                      {
                                      regulierVentil = a.regulierVentil,
                                      MaximalerDifferenzDruck = a.regulierArmatur.MaximalerDifferenzDruckGeräuschgrenze.Value
                                      };

            foreach (var regelInvalidArmatur in regelInvalidArmature) {
                yield return  MessageFactory.CreateMessage(
                    new InvalidBauteilException(
                        regelInvalidArmatur.regulierVentil,
                        DitaTextFactory
                            .MaximalerDifferenzdruckFuerRegulierventilUeberschritten(
                                regelInvalidArmatur.MaximalerDifferenzDruck.GetGlobalDisplayStringInHPa())));
            }
        }

        /// <summary>
        /// Compares both pressures in hPa and lets them be equal: a valve at 200 hPa against a 200
        /// hPa maximum passes, while 201 hPa fails.
        /// </summary>
        internal bool IsvalidDifferenzDruck(RegulierVentil regulierVentil, DruckVerlust maximalerDifferenzDruck) {
            return regulierVentil.Merkmale.Differenzdruck.Value.InHPa <= maximalerDifferenzDruck.InHPa;
        }
    }
}
