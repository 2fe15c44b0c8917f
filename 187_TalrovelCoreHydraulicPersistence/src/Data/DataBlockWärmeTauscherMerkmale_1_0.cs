namespace Talrovel.Core.Hydraulic.Persistence.Data
{
	using Talrovel.Core.IronPersistence.Data;

	#pragma warning disable 0108

	/// <summary>
	/// The attribute pairs the block name with the numbers 1 and 0, which match the _1_0 suffix of
	/// the class name.
	/// </summary>
	[DataBlockDefinition(1, 0, "WärmeTauscherMerkmale")]
	public class DataBlockWärmeTauscherMerkmale_1_0 : DataBlock
	{
		/// <summary>
		/// Numeric entries use double? in both GetValue and SetValue, so a value can be left unset
		/// as null. The type argument must agree with the typeof given for the same key in the
		/// constructor.
		/// </summary>
		public double? VerbraucherZetaWert { get { return GetValue<double?>("VerbraucherZetaWert"); } set { SetValue("VerbraucherZetaWert", value); } }
		public double? VerbraucherKvWert { get { return GetValue<double?>("VerbraucherKvWert"); } set { SetValue("VerbraucherKvWert", value); } }
		public double? VerbraucherFestgelegteVorlaufTemperatur { get { return GetValue<double?>("VerbraucherFestgelegteVorlaufTemperatur"); } set { SetValue("VerbraucherFestgelegteVorlaufTemperatur", value); } }
		public double? VerbraucherFestgelegteRücklaufTemperatur { get { return GetValue<double?>("VerbraucherFestgelegteRücklaufTemperatur"); } set { SetValue("VerbraucherFestgelegteRücklaufTemperatur", value); } }
		public double? VerbraucherLeistung { get { return GetValue<double?>("VerbraucherLeistung"); } set { SetValue("VerbraucherLeistung", value); } }
		public double? VerbraucherFestgelegterInhalt { get { return GetValue<double?>("VerbraucherFestgelegterInhalt"); } set { SetValue("VerbraucherFestgelegterInhalt", value); } }
		/// <summary>
		/// The producer group starts here and mirrors the consumer values. It adds a fluid id as a
		/// string and names its power AbgabeLeistung instead of Leistung.
		/// </summary>
		public double? ErzeugerAbgabeLeistung { get { return GetValue<double?>("ErzeugerAbgabeLeistung"); } set { SetValue("ErzeugerAbgabeLeistung", value); } }
		public double? ErzeugerFestgelegteVorlaufTemperatur { get { return GetValue<double?>("ErzeugerFestgelegteVorlaufTemperatur"); } set { SetValue("ErzeugerFestgelegteVorlaufTemperatur", value); } }
		public double? ErzeugerFestgelegteRücklaufTemperatur { get { return GetValue<double?>("ErzeugerFestgelegteRücklaufTemperatur"); } set { SetValue("ErzeugerFestgelegteRücklaufTemperatur", value); } }
		public double? ErzeugerZetaWert { get { return GetValue<double?>("ErzeugerZetaWert"); } set { SetValue("ErzeugerZetaWert", value); } }
		public double? ErzeugerKvWert { get { return GetValue<double?>("ErzeugerKvWert"); } set { SetValue("ErzeugerKvWert", value); } }
		/// <summary>
		/// Four of the eighteen entries are strings: this fluid id and the three catalog fields at
		/// the end. The other fourteen are double?.
		/// </summary>
		public string ErzeugerFestgelegteFluidId { get { return GetValue<string>("ErzeugerFestgelegteFluidId"); } set { SetValue("ErzeugerFestgelegteFluidId", value); } }
		public double? ErzeugerFestgelegterInhalt { get { return GetValue<double?>("ErzeugerFestgelegterInhalt"); } set { SetValue("ErzeugerFestgelegterInhalt", value); } }
		/// <summary>
		/// These two temperature limits belong to neither the consumer group nor the producer
		/// group.
		/// </summary>
		public double? FestgelegtesMaximumTemperaturregler { get { return GetValue<double?>("FestgelegtesMaximumTemperaturregler"); } set { SetValue("FestgelegtesMaximumTemperaturregler", value); } }
		public double? FestgelegteSicherheitsTemperaturBegrenzung { get { return GetValue<double?>("FestgelegteSicherheitsTemperaturBegrenzung"); } set { SetValue("FestgelegteSicherheitsTemperaturBegrenzung", value); } }
		public string FestgelegterDatanormLink { get { return GetValue<string>("FestgelegterDatanormLink"); } set { SetValue("FestgelegterDatanormLink", value); } }
		public string FestgelegteProduktfolgeId { get { return GetValue<string>("FestgelegteProduktfolgeId"); } set { SetValue("FestgelegteProduktfolgeId", value); } }
		public string FestgelegteBauteilId { get { return GetValue<string>("FestgelegteBauteilId"); } set { SetValue("FestgelegteBauteilId", value); } }

		/// <summary>
		/// Registers all eighteen keys in the same order as the properties. The constructor runs
		/// before any property can be used, so every instance has its full set of definitions.
		/// </summary>
		public DataBlockWärmeTauscherMerkmale_1_0()
		{
			AddPropertyDefinition("VerbraucherZetaWert", typeof(double?));
			AddPropertyDefinition("VerbraucherKvWert", typeof(double?));
			AddPropertyDefinition("VerbraucherFestgelegteVorlaufTemperatur", typeof(double?));
			AddPropertyDefinition("VerbraucherFestgelegteRücklaufTemperatur", typeof(double?));
			AddPropertyDefinition("VerbraucherLeistung", typeof(double?));
			AddPropertyDefinition("VerbraucherFestgelegterInhalt", typeof(double?));
			AddPropertyDefinition("ErzeugerAbgabeLeistung", typeof(double?));
			AddPropertyDefinition("ErzeugerFestgelegteVorlaufTemperatur", typeof(double?));
			AddPropertyDefinition("ErzeugerFestgelegteRücklaufTemperatur", typeof(double?));
			AddPropertyDefinition("ErzeugerZetaWert", typeof(double?));
			AddPropertyDefinition("ErzeugerKvWert", typeof(double?));
			AddPropertyDefinition("ErzeugerFestgelegteFluidId", typeof(string));
			AddPropertyDefinition("ErzeugerFestgelegterInhalt", typeof(double?));
			AddPropertyDefinition("FestgelegtesMaximumTemperaturregler", typeof(double?));
			AddPropertyDefinition("FestgelegteSicherheitsTemperaturBegrenzung", typeof(double?));
			AddPropertyDefinition("FestgelegterDatanormLink", typeof(string));
			AddPropertyDefinition("FestgelegteProduktfolgeId", typeof(string));
			AddPropertyDefinition("FestgelegteBauteilId", typeof(string));
		}
	}
}
