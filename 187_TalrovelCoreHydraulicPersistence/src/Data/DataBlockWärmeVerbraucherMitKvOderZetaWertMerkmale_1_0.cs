/*
 * Defines the 1, 0 variant of a data block for a heat consumer sized by a Kv or zeta value, with
 * nine named entries: six double? values and three catalog strings. Each property forwards to
 * GetValue or SetValue with a key string. That key must match the one declared in the constructor
 * exactly, including the umlaut in the return temperature key.
 */
namespace Talrovel.Core.Hydraulic.Persistence.Data
{
	using Talrovel.Core.IronPersistence.Data;

	#pragma warning disable 0108

	[DataBlockDefinition(1, 0, "WärmeVerbraucherMitKvOderZetaWertMerkmale")]
	public class DataBlockWärmeVerbraucherMitKvOderZetaWertMerkmale_1_0 : DataBlock
	{
		/// <summary>
		/// ZetaWert and KvWert are separate nullable entries, and nothing here requires that
		/// exactly one of them be set.
		/// </summary>
		public double? ZetaWert { get { return GetValue<double?>("ZetaWert"); } set { SetValue("ZetaWert", value); } }
		public double? KvWert { get { return GetValue<double?>("KvWert"); } set { SetValue("KvWert", value); } }
		public double? FestgelegteVorlaufTemperatur { get { return GetValue<double?>("FestgelegteVorlaufTemperatur"); } set { SetValue("FestgelegteVorlaufTemperatur", value); } }
		public double? FestgelegteRücklaufTemperatur { get { return GetValue<double?>("FestgelegteRücklaufTemperatur"); } set { SetValue("FestgelegteRücklaufTemperatur", value); } }
		public double? Leistung { get { return GetValue<double?>("Leistung"); } set { SetValue("Leistung", value); } }
		public double? FestgelegterInhalt { get { return GetValue<double?>("FestgelegterInhalt"); } set { SetValue("FestgelegterInhalt", value); } }
		public string FestgelegterDatanormLink { get { return GetValue<string>("FestgelegterDatanormLink"); } set { SetValue("FestgelegterDatanormLink", value); } }
		public string FestgelegteProduktfolgeId { get { return GetValue<string>("FestgelegteProduktfolgeId"); } set { SetValue("FestgelegteProduktfolgeId", value); } }
		public string FestgelegteBauteilId { get { return GetValue<string>("FestgelegteBauteilId"); } set { SetValue("FestgelegteBauteilId", value); } }

		/// <summary>
		/// Declares all nine keys with the same types the property getters request, so reads and
		/// writes line up with the definitions.
		/// </summary>
		public DataBlockWärmeVerbraucherMitKvOderZetaWertMerkmale_1_0()
		{
			AddPropertyDefinition("ZetaWert", typeof(double?));
			AddPropertyDefinition("KvWert", typeof(double?));
			AddPropertyDefinition("FestgelegteVorlaufTemperatur", typeof(double?));
			AddPropertyDefinition("FestgelegteRücklaufTemperatur", typeof(double?));
			AddPropertyDefinition("Leistung", typeof(double?));
			AddPropertyDefinition("FestgelegterInhalt", typeof(double?));
			AddPropertyDefinition("FestgelegterDatanormLink", typeof(string));
			AddPropertyDefinition("FestgelegteProduktfolgeId", typeof(string));
			AddPropertyDefinition("FestgelegteBauteilId", typeof(string));
		}
	}
}
