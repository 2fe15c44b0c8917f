/*
 * Builds the station's return side as a series part of a regulating valve and the drinking water
 * heater segment, with every connection carrying HeizwasserRücklauf.
 */
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Anschlüsse;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

using Hydraulik = Talrovel.Common.Domaintypes.Hydraulik;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher.WohnungsÜbergabeStation
{
	[System.Serializable]
	public class WohnungsÜbergabeStationHeizungsRücklauf : ReihenBauteil
	{
		public WohnungsÜbergabeStationHeizungsRücklauf()
		{
			// The connection names HzkVL to HzkVL3 keep the inflows and outflows of the two parts
			// distinct.
			TrinkwasserErwärmerHeizungsSegment = new TrinkwasserErwärmerHeizung.TrinkwasserErwärmerHeizungsSegment(new AnschlussCollection(new[] {
                ThermischerAnschluss.CreateAnschluss(Hydraulik.Medium.HeizwasserRücklauf, Anschlusstyp.Zufluss, "HzkVL"),
                ThermischerAnschluss.CreateAnschluss(Hydraulik.Medium.HeizwasserRücklauf, Anschlusstyp.Abfluss, "HzkVL1")
            }));
			RegulierVentilMitKvWert = new RegulierVentilMitKvWert(new AnschlussCollection(new[] {
                ThermischerAnschluss.CreateAnschluss(Hydraulik.Medium.HeizwasserRücklauf, Anschlusstyp.Zufluss, "HzkVL2"),
                ThermischerAnschluss.CreateAnschluss(Hydraulik.Medium.HeizwasserRücklauf, Anschlusstyp.Abfluss, "HzkVL3")
            }));
			// Valve first, then segment; the station looks up the valve by index in its
			// Einbauteile. The array is built once, so assigning either property later does not
			// change Einbauteile.
			this.Einbauteile = new BauteilMitZweiAnschlüssen[] { RegulierVentilMitKvWert, TrinkwasserErwärmerHeizungsSegment };
		}

		public RegulierVentilMitKvWert RegulierVentilMitKvWert { get; set; }

		public TrinkwasserErwärmerHeizung.TrinkwasserErwärmerHeizungsSegment TrinkwasserErwärmerHeizungsSegment { get; set; }
	}
}
