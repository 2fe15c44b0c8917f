/*
 * Groups the five product services that ProductServices builds and wires up, each exposed as a
 * get-only property.
 */
using Talrovel.Core.Produktdaten.Services.Contracts;
using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Core.Products
{
	public interface IProductServices
	{
		IAdapterErmittlungsService AdapterErmittlungsService { get; }
		IRohrKupplungsErmittlungsService RohrKupplungsErmittlungsService { get; }
		IVerzweigungsBauteilProduktErmittlungsService VerzweigungsBauteilProduktErmittlungsService { get; }
		IFormstückErmittlung FormstückErmittlungsService { get; }
		IAnschlussKompatibilitätsService AnschlussKompatibilitätsService { get; }
	}
}
