/*
 * Specialises the drinking water heater as a decentral apartment station: its return side is a
 * WohnungsÜbergabeStationHeizungsRücklauf holding a regulating valve and the heater segment.
 * SetProdukt first runs the base handling, then injects the product's pressure-loss calculation
 * into that segment and replaces the connection geometries with the product's primary heating
 * connections. The primary mass flow is derived from the station's own Leistung and a return
 * temperature taken from the Merkmale or its default.
 */
using System.Linq;

using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Extensions;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Bauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Properties;
using Talrovel.Core.Hydraulic.Produkte;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.TrinkwasserErwärmer;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher.WohnungsÜbergabeStation
{
	[System.Serializable]
	[Talrovel.Core.BauteilLibrary.Attributes.BauteilRegistration]
	[ProduktWirdFürDimensionierungGebraucht]
	[ComponentKind(componentTrade.HgkHeizung, componentKind.ComponentSanCommonWohnungsuebergabestation)]
	[ComponentKind(componentTrade.HgkHeizung, componentKind.ComponentSanCommonWohnungsuebergabestationpreisregelung)]
	public class WohnungsÜbergabeStationHeizung : TrinkwasserErwärmerHeizung,
													IDezentralerTrinkwasserErwärmerHeizung, IWohnungsÜbergabeStationHeizung
	{
		public new WohnungsÜbergabeStationHeizungMerkmale Merkmale
		{
			get { return (WohnungsÜbergabeStationHeizungMerkmale)base.Merkmale; }
			set { base.Merkmale = value; }
		}

		public override string[] TypNamen
		{
			get
			{
				return new string[] { Resources.BauteilTyp_Wohnungsübergabestation };
			}
		}

		public override bool IsZentral
		{
			get { return false; }
		}

		public WohnungsÜbergabeStationHeizung()
			: base(string.Empty, null, new WohnungsÜbergabeStationHeizungsRücklauf())
		{
			// Replaces the TrinkwasserErwärmerHeizungMerkmale set by the base constructor, which
			// the Merkmale getter's cast requires.
			Merkmale = new WohnungsÜbergabeStationHeizungMerkmale();
			Merkmale.IsVorrangschaltung = false;
			// Depends on the consumer's Einbauteile order putting the valve at index 1: another
			// part there gives null, and fewer than two parts throw IndexOutOfRangeException.
			RegulierVentilMitKvWert = Einbauteile.ToArray()[1] as RegulierVentilMitKvWert;
		}

		public RegulierVentilMitKvWert RegulierVentilMitKvWert { get; set; }

		public new IWohnungsWasserÜbergabeStation Produkt
		{
			// The cast throws InvalidCastException for a product that is not an
			// IWohnungsWasserÜbergabeStation.
			get { return (IWohnungsWasserÜbergabeStation)base.Produkt; }
		}

		public override void SetProdukt(IProdukt produkt)
		{
			base.SetProdukt(produkt);

			// With no product the calculation becomes null and the segment's pressure loss reads
			// zero; without KvWertHeizung a Kv of 1 m³/h is used.
			Rücklauf.TrinkwasserErwärmerHeizungsSegment.SetDruckverlustBerechnung(
				Produkt?.CreateDruckverlustBerechnung(
					Merkmale.KvWertHeizung.GetValueOrDefault(KvWert.FromM3ProH(1))));

			VorlaufAnschluss.GeometrieDaten = Produkt?.HeizungPrimaerVorlauf;
			RücklaufAnschluss.GeometrieDaten = Produkt?.HeizungPrimaerRücklauf;
		}

		public new WohnungsÜbergabeStationHeizungsRücklauf Rücklauf
		{
			get { return (WohnungsÜbergabeStationHeizungsRücklauf)base.Rücklauf; }
		}

		public override Einbauteil Repräsentant
		{
			get { return Rücklauf.TrinkwasserErwärmerHeizungsSegment.Repräsentant; }
		}

		public bool HatZirkulation => Merkmale.HatZirkulation;

		public Temperatur? RücklaufTemperatur { get; set; }

		public Massenstrom? TryCalcPrimärMassenstrom(IFluid fluid, Temperatur vorlaufTemperatur,
			Temperatur pwhTemperatur, Temperatur pwcEintrittsTemperatur, Volumenstrom sekundärVolumenstrom)
		{
			// Leistung must be set, since Leistung.Value throws InvalidOperationException on null;
			// this Leistung is the station's own property, not Merkmale.Leistung.
			return fluid.ConvertLeistungToMassenstrom(Leistung.Value, Merkmale.PwüRücklaufTemperatur ??
				WohnungsÜbergabeStationHeizungMerkmale.DefaultPwüRücklaufTemperatur, vorlaufTemperatur);
		}

		public Volumenstrom? Spitzendurchfluss => Merkmale.Spitzendurchfluss;

		public Leistung? Leistung { get; set; }

		public virtual Temperatur? FestgelegteHeizungsRücklaufTemperatur
		{
			get { return null; }
		}
	}
}
