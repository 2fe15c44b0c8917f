/*
 * Holds the computed pressure-loss results of one circulating heating flowpath as an immutable,
 * serializable record. The constructor forwards identity, running number, length, medium, section
 * ids and four friction and single-resistance sums to the HeatingFlowpath base. It then stores the
 * heating-specific values in get-only properties, so each value is fixed at construction and
 * nothing is recalculated here. Each property carries a Common.ValueDescription attribute with a
 * display label and, for pressures, the unit hPa and the .NET format F0, which prints a
 * fixed-point number with no decimals, so 1234.6 shows as 1235.
 */
using Talrovel.Api.Hydraulic.Identifiers;
using Talrovel.Api.Hydraulic.Measurements;
using System;

namespace Talrovel.Api.Hydraulic.Trade.Heating
{
	/// <summary>
	/// Because the properties are get-only auto-properties, runtime serialization through this
	/// attribute works on their backing fields.
	/// </summary>
	[Serializable]
	public sealed class HeatingCirculatingFlowpath : HeatingFlowpath
	{
		/// <summary>
		/// This constructor only stores what it is given and checks nothing, so callers must supply
		/// values already calculated. All the trailing parameters are doubles, so swapping two
		/// arguments still compiles and silently puts a value under the wrong property. The order
		/// also differs from the base call: sectionIds comes after the four sums here but before
		/// them in the call to the base.
		/// </summary>
		public HeatingCirculatingFlowpath(FlowpathId id, int laufendenummer, LengthInMeters lengthinmeters, Common.Medium medium, int nummerhydraulischesnetz, double summedruckverlustauseinzelwiderständenmitzetawert, double summedruckverlustauseinzelwiderständeohnezetawerte, double summedruckverlustausrohrreibung, double summedruckverlustausrohrreibungundeinzelwiderständen, SectionId[] sectionIds,
			double summedruckverlustheizungsverbraucher, double summedruckverlustwärmemengenzähler, double summedruckverlustmischer, double summedruckverlustheizungsfilter, double summedruckverlustthermostatventil, double summedruckverlustrücklaufverschraubung, double summedruckverlustregelorgane, double druckverluststrangregulierventile, double summedruckverlusteinbauteile, double summedruckverlustallereinbauteile, double summedruckverlustohneregelorgane, double summedruckverlustabgleich, double verfügbaresrohrreibungsgefälle, double restdruck, double verfügbarerdruckverlust, double pumpendruck) :
			base(id, laufendenummer, lengthinmeters, medium, sectionIds, summedruckverlustauseinzelwiderständenmitzetawert, summedruckverlustauseinzelwiderständeohnezetawerte, summedruckverlustausrohrreibung, summedruckverlustausrohrreibungundeinzelwiderständen)
		{
			// Get-only properties can be assigned only in a constructor, so adding a stored value
			// means adding a parameter to this signature as well.
			NummerHydraulischesNetz = nummerhydraulischesnetz;
			SummeDruckverlustHeizungsVerbraucher = summedruckverlustheizungsverbraucher;
			SummeDruckverlustWärmeMengenZähler = summedruckverlustwärmemengenzähler;
			SummeDruckverlustMischer = summedruckverlustmischer;
			SummeDruckverlustHeizungsFilter = summedruckverlustheizungsfilter;
			SummeDruckverlustThermostatVentil = summedruckverlustthermostatventil;
			SummeDruckverlustRücklaufVerschraubung = summedruckverlustrücklaufverschraubung;
			SummeDruckverlustRegelOrgane = summedruckverlustregelorgane;
			DruckverlustStrangRegulierVentile = druckverluststrangregulierventile;
			SummeDruckverlustEinbauteile = summedruckverlusteinbauteile;
			SummeDruckverlustAllerEinbauteile = summedruckverlustallereinbauteile;
			SummeDruckverlustOhneRegelorgane = summedruckverlustohneregelorgane;
			SummeDruckverlustAbgleich = summedruckverlustabgleich;
			VerfügbaresRohrreibungsgefälle = verfügbaresrohrreibungsgefälle;
			Restdruck = restdruck;
			VerfügbarerDruckverlust = verfügbarerdruckverlust;
			PumpenDruck = pumpendruck;
		}

		[Common.ValueDescription("Druckverlust Strangregulierventile", Unit = "hPa", ValueFormat = "F0")]
		public double DruckverlustStrangRegulierVentile { get; }

		/// <summary>
		/// Unlike the pressure values, this attribute sets no Unit and no ValueFormat, because the
		/// value is an integer network number.
		/// </summary>
		[Common.ValueDescription("Nummer hydraulisches Netz")]
		public int NummerHydraulischesNetz { get; }
		
		/// <summary>
		/// The pump pressure is stored as passed; this class derives nothing from it and ties it to
		/// no other value.
		/// </summary>
		[Common.ValueDescription("Pumpendruck", Unit = "hPa", ValueFormat = "F0")]
		public double PumpenDruck { get; }

		[Common.ValueDescription("Restdruck", Unit = "hPa", ValueFormat = "F0")]
		public double Restdruck { get; }

		[Common.ValueDescription("Druckverlust Abgleich", Unit = "hPa", ValueFormat = "F0")]
		public double SummeDruckverlustAbgleich { get; }

		[Common.ValueDescription("Druckverlust aller Einbauteile", Unit = "hPa", ValueFormat = "F0")]
		public double SummeDruckverlustAllerEinbauteile { get; }

		[Common.ValueDescription("Druckverlust Einbauteile", Unit = "hPa", ValueFormat = "F0")]
		public double SummeDruckverlustEinbauteile { get; }

		[Common.ValueDescription("Druck", Unit = "hPa", ValueFormat = "F0")]
		public double SummeDruckverlustHeizungsFilter { get; }

		[Common.ValueDescription("Druckverlust HeizungsVerbraucher", Unit = "hPa", ValueFormat = "F0")]
		public double SummeDruckverlustHeizungsVerbraucher { get; }

		[Common.ValueDescription("Druckverlust Mischer", Unit = "hPa", ValueFormat = "F0")]
		public double SummeDruckverlustMischer { get; }

		[Common.ValueDescription("Druckverlust ohne Regelorgane", Unit = "hPa", ValueFormat = "F0")]
		public double SummeDruckverlustOhneRegelorgane { get; }

		[Common.ValueDescription("Druckverlust Regelorgane", Unit = "hPa", ValueFormat = "F0")]
		public double SummeDruckverlustRegelOrgane { get; }

		[Common.ValueDescription("Druckverlust Rücklaufverschraubung", Unit = "hPa", ValueFormat = "F0")]
		public double SummeDruckverlustRücklaufVerschraubung { get; }

		[Common.ValueDescription("Druckverlust ThermostatVentil", Unit = "hPa", ValueFormat = "F0")]
		public double SummeDruckverlustThermostatVentil { get; }

		[Common.ValueDescription("Druckverlust Wärmemengenzähler", Unit = "hPa", ValueFormat = "F0")]
		public double SummeDruckverlustWärmeMengenZähler { get; }
		
		/// <summary>
		/// VerfügbarerDruckverlust, Restdruck and PumpenDruck are separate inputs, and no relation
		/// between them is enforced in this class.
		/// </summary>
		[Common.ValueDescription("Verfügbarer Druckverlust", Unit = "hPa", ValueFormat = "F0")]
		public double VerfügbarerDruckverlust { get; }

		[Common.ValueDescription("Verfügbares Rohrreibungsgefälle", Unit = "hPa", ValueFormat = "F0")]
		public double VerfügbaresRohrreibungsgefälle { get; }
	}
}
