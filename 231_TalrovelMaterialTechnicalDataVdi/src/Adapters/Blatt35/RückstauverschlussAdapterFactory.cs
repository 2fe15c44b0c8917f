/*
 * Builds a RückstauverschlussAdapter from the link, the element data and the Blatt 35 extension
 * data, and returns it as the base ProduktAdapter type, so callers do not depend on the concrete
 * adapter.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Material.TechnicalData.Vdi3805Provider.Adapters;
using Talrovel.VDI3805.Blatt35.Records;
using Talrovel.VDIErweiterungen.Model.Blatt35;

namespace Talrovel.Material.TechnicalData.Vdi3805Provider.Adapters.Blatt35
{
	public class RückstauverschlussAdapterFactory
	{
		public ProduktAdapter<Produktelementdaten> CreateAdapter(
			DatanormLink datanormLink,
			Produktelementdaten produktelementdaten,
			Blatt35ErweiterungsDaten blatt35ErweiterungsDaten)
		{
			RückstauverschlussAdapter rückstauverschlussAdapter = new RückstauverschlussAdapter(datanormLink, produktelementdaten, blatt35ErweiterungsDaten);
			return rückstauverschlussAdapter;
		}
	}
}
