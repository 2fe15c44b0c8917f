/*
 * Chooses which sheet 20 adapter to build for one product from its base-data subrecords and from
 * the extension-data lists matched by article number. The checks run in a fixed order and the
 * first match wins, with PwErwärmerAdapter as the fallback.
 */
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.VDI3805.Blatt20.Records;
using Talrovel.VDIErweiterungen.Model.Blatt20;

namespace Talrovel.Material.TechnicalData.Vdi3805Provider.Adapters.Blatt20;

public class TrinkwasserErwärmerAdapterFactory : AdapterFactory<Kenngrößen, Blatt20ErweiterungsDaten>
{
	public override ProduktAdapter<Kenngrößen> CreateAdapter(DatanormLink datanormLink, Kenngrößen bauteilGrunddaten, Blatt20ErweiterungsDaten erweiterungsDaten)
	{
		// A Durchlauferhitzer subrecord takes precedence over any Speicher; within it, fresh-water
		// station, cold-water cooler and thermo box data are tried in that order.
		Durchlauferhitzer durchlauferhitzer = bauteilGrunddaten.SubRecords.OfType<Durchlauferhitzer>().FirstOrDefault();
		if (durchlauferhitzer != null)
		{
			// A null list is skipped; two entries with the same article number make
			// SingleOrDefault throw.
			if (erweiterungsDaten.Frischwasserstationen?.SingleOrDefault((FrischwasserstationDaten a) => datanormLink.ArtikelId == a.ArtikelNummer) != null)
			{
				return new FrischwasserStationAdapter(datanormLink, bauteilGrunddaten, erweiterungsDaten);
			}
			if (erweiterungsDaten.KaltwasserKühlerDaten?.SingleOrDefault((KaltwasserKühlerDaten a) => datanormLink.ArtikelId == a.ArtikelNummer) != null)
			{
				return new KaltwasserKühlerAdapter(datanormLink, bauteilGrunddaten, erweiterungsDaten);
			}
			if (erweiterungsDaten.ThermoBoxDaten?.SingleOrDefault((ThermoBoxDaten a) => datanormLink.ArtikelId == a.ArtikelNummer) != null)
			{
				return new ThermoBoxAdapter(datanormLink, bauteilGrunddaten, erweiterungsDaten);
			}
			return new DurchlaufErhitzerAdapter(datanormLink, bauteilGrunddaten, erweiterungsDaten);
		}
		Speicher speicher = bauteilGrunddaten.SubRecords.OfType<Speicher>().FirstOrDefault();
		// A Speicher without matching ThermoTankDaten falls through to the fallback.
		if (speicher != null && erweiterungsDaten.ThermoTankDaten?.SingleOrDefault((ThermoTankDaten a) => datanormLink.ArtikelId == a.ArtikelNummer) != null)
		{
			return new ThermoTankAdapter(datanormLink, bauteilGrunddaten, erweiterungsDaten);
		}
		return new PwErwärmerAdapter(datanormLink, bauteilGrunddaten, erweiterungsDaten);
	}
}
