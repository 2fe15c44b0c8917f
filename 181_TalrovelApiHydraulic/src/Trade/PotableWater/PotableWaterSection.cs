/*
 * Holds the calculated data of one potable-water pipe section: flows, pressure losses,
 * temperatures, insulation and water properties. Geometry, insulation, identity and CAD handles go
 * to the Section base. The 27 potable-water values are assigned to get-only properties, so the
 * object is fixed after construction. Each property's ValueDescription attribute gives a label, an
 * optional unit and a .NET format string, and some also add a Fullformat template in which {0}
 * receives the value.
 */
using Talrovel.Api.Hydraulic.Cad;
using Talrovel.Api.Hydraulic.Common;
using Talrovel.Api.Hydraulic.Identifiers;
using Talrovel.Api.Hydraulic.Measurements;
using System;

namespace Talrovel.Api.Hydraulic.Trade.PotableWater
{
	[Serializable]
	public sealed class PotableWaterSection : Section
	{
		/// <summary>
		/// Parameter order does not follow property order: dauerverbraucherVolumenstrom,
		/// hydrantenVolumenstrom and auslegungsVolumenstrom come near the end, followed by
		/// wasserhärte and wasserTemperatur. Many positional doubles share one type, so a swapped
		/// argument compiles and is stored under the wrong name. Apart from the base call, this
		/// constructor only stores the values.
		/// </summary>
		public PotableWaterSection(SectionId id, CadHandle[]  cadHandles, int teilstreckennummer, string teilstreckentyp, Medium medium, string dimensionierungsgrundlage, int winkel45, int winkel90, int nennweite, double teilstreckeninhalt, string dämmung, string dämmungsprodukt, double lambdadämmung, double lambdarohr, double gesamtlänge, double rohrlänge, double außendurchmesserdämmung, string bauabschnitt, double dämmschichtdicke, string aussendurchmessermalwandstärke, double aussendurchmesser, string rohrfolge, double innendurchmesser, string anzahlanhängigewasserwechselverbraucher, double? ausgangstemperatur, string druckstufe, double druckverlustausapparaten, double druckverlustausrohrreibung, double druckverlustausrohrreibungundeinzelwiderständenmitzetawert, double druckverlustausströmungsteilern, double druckverlustauseinzelwiderständenmitzetawert, double? eingangstemperatur, double entnahmevolumenstrom, string gedämmt, double fließgeschwindigkeit, double rohrreibungsdruckgefälle, double spitzenvolumenstrom, double summederwiderstandsbeiwerte, double summenvolumenstrom, double umgebungstemperatur, double wandstärke, double wärmeverlust, double zirkulationsvolumenstrom, bool zirkulierend, bool gespült,  double dauerverbraucherVolumenstrom, double hydrantenVolumenstrom, double auslegungsVolumenstrom, double? wasserhärte, double wasserTemperatur) 
			:  base(id, cadHandles, teilstreckennummer, teilstreckentyp, medium, dimensionierungsgrundlage, winkel45, winkel90, nennweite, teilstreckeninhalt, dämmung, dämmungsprodukt, lambdadämmung, lambdarohr, gesamtlänge, rohrlänge, außendurchmesserdämmung, bauabschnitt, dämmschichtdicke, aussendurchmessermalwandstärke, aussendurchmesser, rohrfolge, innendurchmesser)
		{
			AnzahlAnhängigeWasserwechselVerbraucher = anzahlanhängigewasserwechselverbraucher;
			// AusgangsTemperatur and EingangsTemperatur are nullable, so a section may carry no
			// temperature at all, and readers must handle null rather than treat it as zero.
			AusgangsTemperatur = ausgangstemperatur;
			Druckstufe = druckstufe;
			DruckVerlustAusApparaten = druckverlustausapparaten;
			DruckverlustAusRohrreibung = druckverlustausrohrreibung;
			DruckverlustAusRohrreibungUndEinzelwiderständenMitZetaWert = druckverlustausrohrreibungundeinzelwiderständenmitzetawert;
			DruckVerlustAusStrömungsteilern = druckverlustausströmungsteilern;
			DruckVerlustAusEinzelwiderständenMitZetaWert = druckverlustauseinzelwiderständenmitzetawert;
			EingangsTemperatur = eingangstemperatur;
			EntnahmeVolumenstrom = entnahmevolumenstrom;
			// Gedämmt is a string, while Zirkulierend and Gespült are bools; the text it holds
			// comes from the caller and is not checked here.
			Gedämmt = gedämmt;
			Fließgeschwindigkeit = fließgeschwindigkeit;
			Rohrreibungsdruckgefälle = rohrreibungsdruckgefälle;
			Spitzenvolumenstrom = spitzenvolumenstrom;
			SummeDerWiderstandsbeiwerte = summederwiderstandsbeiwerte;
			Summenvolumenstrom = summenvolumenstrom;
			Umgebungstemperatur = umgebungstemperatur;
			Wandstärke = wandstärke;
			Wärmeverlust = wärmeverlust;
			ZirkulationsVolumenstrom = zirkulationsvolumenstrom;
			Zirkulierend = zirkulierend;
			Gespült = gespült;
			DauerverbraucherVolumenstrom = dauerverbraucherVolumenstrom;
			HydrantenVolumenstrom = hydrantenVolumenstrom;
			AuslegungsVolumenstrom = auslegungsVolumenstrom;
			// Wasserhärte is nullable as well, so an unknown hardness stays null instead of
			// becoming 0 °dH.
			Wasserhärte = wasserhärte;
			WasserTemperatur = wasserTemperatur;
		}

		/// <summary>
		/// F2 prints two decimals, so 0.1234 l/s shows as 0.12.
		/// </summary>
		[Common.ValueDescription("Dauerverbrauchervolumenstrom", Unit = "l/s", ValueFormat = "F2")]
		public double DauerverbraucherVolumenstrom { get; }		
	
		[Common.ValueDescription("Hydrantenvolumenstrom", Unit = "l/s", ValueFormat = "F2")]
		public double HydrantenVolumenstrom { get; }

		/// <summary>
		/// This count is kept as a string, so it must be parsed before any arithmetic.
		/// </summary>
		[Common.ValueDescription("Anzahl Objekte natürlicher Wasserwechsel")]
		public string AnzahlAnhängigeWasserwechselVerbraucher { get; }

		[Common.ValueDescription("Ausgangstemperatur", Unit = "°C", ValueFormat = "F1")]
		public double? AusgangsTemperatur { get; }

		[Common.ValueDescription("Druckstufe")]
		public string Druckstufe { get; }

		[Common.ValueDescription("Druckverlust Apparate", Unit = "hPa", ValueFormat = "F0")]
		public double DruckVerlustAusApparaten { get; }

		[Common.ValueDescription("Druckverlust Z", Unit = "hPa", ValueFormat = "F0")]
		public double DruckVerlustAusEinzelwiderständenMitZetaWert { get; }

		[Common.ValueDescription("Druckverlust l*R", Unit = "hPa", ValueFormat = "F0")]
		public double DruckverlustAusRohrreibung{ get; }

		[Common.ValueDescription("Druckverlust l*R+Z", Unit = "hPa", ValueFormat = "F0")]
		public double DruckverlustAusRohrreibungUndEinzelwiderständenMitZetaWert { get; }

		[Common.ValueDescription("Druckverlust Strömungsteiler", Unit = "hPa", ValueFormat = "F0")]
		public double DruckVerlustAusStrömungsteilern{ get; }

		[Common.ValueDescription("Eingangstemperatur", Unit = "°C", ValueFormat = "F1")]
		public double? EingangsTemperatur { get; }

		/// <summary>
		/// In Fullformat the formatted value replaces {0}, so 1.5 with F2 gives the number part
		/// 1.50.
		/// </summary>
		[Common.ValueDescription("Auslegungsvolumenstrom", Unit="l/s", ValueFormat ="F2", Fullformat ="Vausl={0}{unit}")]
		public double AuslegungsVolumenstrom{ get; }

		[Common.ValueDescription("Wasserhärte", Unit = "°dH", ValueFormat ="F1", Fullformat="Wasserhärte: {0} {unit}")]
		public double? Wasserhärte{ get; }

		[Common.ValueDescription("Entnahmevolumenstrom", Unit = "l/s", ValueFormat ="F2", Fullformat = "VS+VD={0}{unit}")]
		public double EntnahmeVolumenstrom { get; }

		[Common.ValueDescription("Mittlere Fließgeschwindigkeit", Unit = "m/s", ValueFormat = "F2")]
		public double Fließgeschwindigkeit { get; }

		[Common.ValueDescription("Gedämmt nach EN 806")]
		public string Gedämmt { get; }

		[Common.ValueDescription("Gespült")]
		public bool Gespült { get; }

		[Common.ValueDescription("Rohrreibungsdruckgefälle R", Unit = "hPa/m", ValueFormat = "F2")]
		public double Rohrreibungsdruckgefälle { get; }
		
		/// <summary>
		/// Together with Summenvolumenstrom and EntnahmeVolumenstrom, this is one of several stored
		/// flows in l/s; none of them is calculated from another in this class.
		/// </summary>
		[Common.ValueDescription("Spitzendurchfluss Vs", Unit = "l/s", ValueFormat = "F2", Fullformat ="VS={0}{unit}")]
		public double Spitzenvolumenstrom { get; }

		/// <summary>
		/// This sum of zeta values has no unit, so only a format is set; F1 shows 4.27 as 4.3.
		/// </summary>
		[Common.ValueDescription("Summe aller Zetawerte", ValueFormat = "F1")]
		public double SummeDerWiderstandsbeiwerte { get; }

		[Common.ValueDescription("Summendurchfluss Summe Vr", Unit = "l/s", ValueFormat ="F2", Fullformat ="Summe Vr={0}{unit}")]
		public double Summenvolumenstrom { get; }

		[Common.ValueDescription("Umgebungstemperatur", Unit = "°C", ValueFormat = "F1")]
		public double Umgebungstemperatur { get; }

		[Common.ValueDescription("Wassertemperatur", Unit="°C", ValueFormat = "F1")]
		public double WasserTemperatur { get; }

		[Common.ValueDescription("Wandstärke ohne Dämmung s", Unit = "mm", ValueFormat = "F1", Fullformat = "s: {0}{unit}")]
		public double Wandstärke { get; }

		[Common.ValueDescription("Wärmeverlust", Unit = "W", ValueFormat = "F0")]
		public double Wärmeverlust { get; }

		/// <summary>
		/// Unlike the other volume flows in l/s, the circulation flow is in l/h with no decimals,
		/// so 36.4 shows as 36, which is about 0.01 l/s.
		/// </summary>
		[Common.ValueDescription("Zirkulationsvolumenstrom", Unit = "l/h", ValueFormat = "F0", Fullformat = "Vz={0}{unit}")]
		public double ZirkulationsVolumenstrom { get; }
		
		[Common.ValueDescription("Zirkulierend")]
		public bool Zirkulierend { get; }
	}
}
