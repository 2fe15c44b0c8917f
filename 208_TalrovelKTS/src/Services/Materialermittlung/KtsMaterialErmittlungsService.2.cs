/*
 * Lists the products to order for a computed assembly. These are one heat-exchanger unit and the
 * tank product with its cascade count. When the primary-circuit options ask for a three-way valve,
 * one mixer chosen by the primary pipe's nominal size is added.
 */
using Talrovel.Core.Products;
using Talrovel.KTS.Exports;
using Talrovel.KTS.Material.Contracts;
using Talrovel.KTS.Services.Berechnung;
using Talrovel.KTS.Services.Berechnung.Hydraulik;
using System.Collections.Generic;

namespace Talrovel.KTS.Services.Materialermittlung
{
	/// <summary>
	/// Serivce-Klasse, die sämtliches Material ermittelt, was für die KTS-Bauruppe verwendet wird.
	/// </summary>
	public class KtsMaterialErmittlungsService : IKtsMaterialErmittlungsService
	{
		/// <summary>
		/// Initialisiert eine neue Instanz der KtsMaterialErmittlungsService-Klasse.
		/// </summary>
		/// <param name="productData">Zugriff auf die Produktdaten.</param>
		public KtsMaterialErmittlungsService(IProductData productData)
		{
			_productData = productData;
		}

		private readonly IProductData _productData;

		/// <inheritdoc/>
		public IEnumerable<ProductId> ErmittleMaterial(BerechnungsErgebnis berechnungsErgebnis)
		{
			var materialList = new List<ProductId>();
			var ktsBaugruppe = berechnungsErgebnis.KtsBaugruppe;

			// Quantity is fixed at one, unlike the tank below, whose count follows
			// AnzahlInKaskade. ThermoBox's price is likewise not multiplied by its own cascade
			// count.
			materialList.Add(new ProductId
			{
				DatanormLink = ktsBaugruppe.ThermoBox.Produkt.DatanormLink,
				Anzahl = 1
			});

			materialList.Add(new ProductId
			{
				DatanormLink = ktsBaugruppe.ThermoTank.Produkt.DatanormLink,
				Anzahl = ktsBaugruppe.ThermoTank.AnzahlInKaskade
			});

			if (berechnungsErgebnis.BerechnungsOptionen.PrimärkreisOptionen.MitDreiwegeVentil)
			{
				// The hydraulics service selects the mixer by the primary pipe's nominal size, so
				// the pipe must be sized before this call.
				var dreiwegemischer = ThermoboxHydraulikBerechnungsService.GetDreiwegeMischer(this._productData, berechnungsErgebnis.PrimarkreisRohr.Nennweite);
				materialList.Add(new ProductId
				{
					DatanormLink = dreiwegemischer.DatanormLink,
					Anzahl = 1
				});
			}

			return materialList;
		}
	}
}
