/*
 * Defines the 2, 0 variant of the block named in
 * DataBlockWärmeVerbraucherMitKvOderZetaWertMerkmale_1_0. Its nine entries keep the same keys and
 * types, and four bool entries are appended. Each property maps to its entry through GetValue and
 * SetValue by key string, and the constructor declares every key with the matching type.
 */
namespace Talrovel.Core.Hydraulic.Persistence.Data
{
	using Talrovel.Core.IronPersistence.Data;

	#pragma warning disable 0108

	/// <summary>
	/// Shares the block name with the 1, 0 class and differs only in the first number, so those
	/// numbers are what tell the two classes apart.
	/// </summary>
	[DataBlockDefinition(2, 0, "WärmeVerbraucherMitKvOderZetaWertMerkmale")]
	public class DataBlockWärmeVerbraucherMitKvOderZetaWertMerkmale_2_0 : DataBlock
	{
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
		/// The four flags are bool, not bool?, so each getter yields true or false and never null.
		/// Each flag pairs by name with the Vorlauf, Rücklauf, Leistung or Inhalt value above.
		/// </summary>
		public bool VorlaufTemperaturIstExternerWert { get { return GetValue<bool>("VorlaufTemperaturIstExternerWert"); } set { SetValue("VorlaufTemperaturIstExternerWert", value); } }
		public bool RücklaufTemperaturIstExternerWert { get { return GetValue<bool>("RücklaufTemperaturIstExternerWert"); } set { SetValue("RücklaufTemperaturIstExternerWert", value); } }
		public bool LeistungIstExternerWert { get { return GetValue<bool>("LeistungIstExternerWert"); } set { SetValue("LeistungIstExternerWert", value); } }
		public bool InhaltIstExternerWert { get { return GetValue<bool>("InhaltIstExternerWert"); } set { SetValue("InhaltIstExternerWert", value); } }

		/// <summary>
		/// The first nine definitions repeat the 1, 0 constructor unchanged, and the four flag keys
		/// are added last in the same order as their properties.
		/// </summary>
		public DataBlockWärmeVerbraucherMitKvOderZetaWertMerkmale_2_0()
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
			AddPropertyDefinition("VorlaufTemperaturIstExternerWert", typeof(bool));
			AddPropertyDefinition("RücklaufTemperaturIstExternerWert", typeof(bool));
			AddPropertyDefinition("LeistungIstExternerWert", typeof(bool));
			AddPropertyDefinition("InhaltIstExternerWert", typeof(bool));
		}
	}
}
