/*
 * Builds a DachAblaufAdapter from the link and the element data and returns it as the base
 * ProduktAdapter type. This adapter needs no extension data.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Material.TechnicalData.Vdi3805Provider.Adapters;
using Talrovel.VDI3805.Blatt38.Records;

namespace Talrovel.Material.TechnicalData.Vdi3805Provider.Adapters.Blatt38
{
	public class DachAblaufAdapterFactory
	{
		public ProduktAdapter<Produktelementdaten> CreateAdapter(DatanormLink datanormLink, Produktelementdaten produktelementdaten)
		{
			DachAblaufAdapter dachAblaufAdapter = new DachAblaufAdapter(datanormLink, produktelementdaten);

			return dachAblaufAdapter;
		}
	}
}
