/*
 * Checks that the component is a VentilHeizkörper, then looks up a product in the technical data
 * repository from the designed article of its integrated thermostat valve. It stores that product
 * on the valve through the radiator. The datanormLink argument is not read.
 */
using System;
using Talrovel.Common.Domaintypes;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Produkte;
using Talrovel.Material.TechnicalData.Repositories;
using Talrovel.Material.TechnicalData.HeizungsArmaturen;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher.Heizflächen
{
    /// <summary>
    /// Resolves the thermostatic valve product for a VentilHeizkörper from its designed article.
    /// </summary>
    public class VentilHeizKörperProduktErmittlungsService : IProduktErmittlungsService
    {
        /// <summary>
        /// Until this runs, Thermostatventil.Produkt stays null, even after deserialization,
        /// because that reference is not serialized.
        /// </summary>
        public void SetProdukt(
            ITechnischeDatenRepository technischeDatenRepository,
            IBauteilMitDatanormLink bauteil, 
            DatanormLink datanormLink)
        {
            // Any other component type causes an ArgumentException.
            VentilHeizkörper ventilHeizkörper = bauteil as VentilHeizkörper;

            if (ventilHeizkörper == null)
            {
                throw new ArgumentException($"Service '{nameof(VentilHeizKörperProduktErmittlungsService)}' darf nur für Bauteile vom Typ '{nameof(VentilHeizkörper)}' aufgerufen werden.");
            }

            // With no designed article, the current product is left unchanged.
            if (ventilHeizkörper.Thermostatventil.AusgelegterArtikel != null)
            {
                // The lookup asks for the IAufKvWertEinstellbaresVentil interface, which is the
                // product type the integrated valve stores.
                IAufKvWertEinstellbaresVentil thermostatventil = ventilHeizkörper.GetProdukt<IAufKvWertEinstellbaresVentil>(technischeDatenRepository, ventilHeizkörper.Thermostatventil.AusgelegterArtikel);
                // The radiator hands the product to its valve's SetProduktInternal, which only
                // stores the reference.
                ventilHeizkörper.SetThermostatVentilProdukt(thermostatventil);
            }
        }
    }
}
