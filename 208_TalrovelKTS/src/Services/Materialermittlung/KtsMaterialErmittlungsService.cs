/*
 * Turns a calculation result into the list of products to order: the fresh-water station once, the
 * storage tank with its cascade count, and a mixing valve sized for the primary pipe's nominal
 * diameter only when the primary circuit option asks for a three-way valve.
 */
using Talrovel.KTS.Contracts.Result;
using Talrovel.Common.Domaintypes;
using Talrovel.Core.Products;
using System.Collections.Generic;
using Talrovel.KTS.Material.Contracts;
using Talrovel.KTS.Exports;
using Talrovel.KTS.ObjectModel;
using Talrovel.KTS.Services.Berechnung;
using Talrovel.KTS.Services.Berechnung.Hydraulik;
using Talrovel.Material.TechnicalData.HeizungsArmaturen;

namespace Talrovel.KTS.Services.Materialermittlung
{
    public class KtsMaterialErmittlungsService : IKtsMaterialErmittlungsService
    {
        /// <summary>
        /// Product data used to look up the three-way mixer.
        /// </summary>
        private readonly IProductData _productData;

        public KtsMaterialErmittlungsService(IProductData productData)
        {
            this._productData = productData;
        }

        public IEnumerable<ProductId> ErmittleMaterial(BerechnungsErgebnis berechnungsErgebnis)
        {
            var material = new List<ProductId>();

            var baugruppe = berechnungsErgebnis.KtsBaugruppe;

            material.Add(new ProductId
            {
                DatanormLink = baugruppe.ThermoBox.Produkt.DatanormLink,
                Anzahl = 1
            });

            material.Add(new ProductId
            {
                DatanormLink = baugruppe.ThermoTank.Produkt.DatanormLink,
                Anzahl = baugruppe.ThermoTank.AnzahlInKaskade
            });

            // The mixer is chosen from PrimarkreisRohr.Nennweite, so the result must carry the
            // primary pipe whenever this option is set.
            if (berechnungsErgebnis.BerechnungsOptionen.PrimärkreisOptionen.MitDreiwegeVentil)
            {
                IRegelungsArmaturMitAntrieb dreiwegeMischer = ThermoboxHydraulikBerechnungsService.GetDreiwegeMischer(this._productData, berechnungsErgebnis.PrimarkreisRohr.Nennweite);
                material.Add(new ProductId
                {
                    DatanormLink = dreiwegeMischer.DatanormLink,
                    Anzahl = 1
                });
            }

            return material;
        }
    }
}
