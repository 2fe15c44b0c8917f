using Talrovel.VDI3805.Blatt17;
using Talrovel.VDI3805.Blatt17.Records;

namespace Talrovel.VDI3805.Services.Model
{
	public class ArmatureData
	{		
		/// <summary>
		/// ventilGrunddaten must not be null; bodyStyle and bodyMaterial may be null when the TGA
		/// number has no product variant A or C.
		/// </summary>
		public ArmatureData(VentilGrunddaten ventilGrunddaten, string bodyStyle, string bodyMaterial)
		{
			this.ArmatureType = ventilGrunddaten.ArmaturentypEnum;
			this.BodyStyle = bodyStyle;
			this.BodyMaterial = bodyMaterial;
			// Numeric values are copied as nullable, so fields absent from the record stay null
			// rather than zero.
			this.NominalDiameter = ventilGrunddaten.NennweiteDn;
			this.MaximumOperatingPressure = ventilGrunddaten.MaximalerBetriebsdruck;
			this.MaximumOperatingTemperature = ventilGrunddaten.MaximaleBetriebstemperaturTb;
			this.KvsValue = ventilGrunddaten.Kvs;
			this.NoiseControlClass = ventilGrunddaten.SchallschutzKlasseEnum;
			// Holds DeltaPmax, the maximum differential pressure taken from the valve record.
			this.MaximaldpNoiseLimit = ventilGrunddaten.DeltaPmax;
			this.Mass = ventilGrunddaten.Masse;
		}

		/// <summary>
		/// Armaturtype class of this data (ventil or fühler)
		/// </summary>
		public ArmaturenType ArmatureType { get; }

		/// <summary>
		/// BodyStyle like straight, 90°, angle, t-part, union
		/// </summary>
		public string BodyStyle { get; }

		/// <summary>
		/// Body material
		/// </summary>
		public string BodyMaterial { get; }

		/// <summary>
		/// Nominal diameter (DN) of this armature
		/// </summary>
		public double? NominalDiameter { get; }

		/// <summary>
		/// Max operating pressure in bar
		/// </summary>
		public double? MaximumOperatingPressure { get; }

		/// <summary>
		/// Max operating temperature in °C
		/// </summary>
		public double? MaximumOperatingTemperature { get; }

		/// <summary>
		/// Kvs in m³/h
		/// </summary>
		public double? KvsValue { get; }

		/// <summary>
		/// Sound emission class
		/// </summary>
		public SchallschutzKlasse? NoiseControlClass { get; }

		/// <summary>
		/// maximal dp noise limit value
		/// </summary>
		public double? MaximaldpNoiseLimit { get; }

		/// <summary>
		/// Mass in kg
		/// </summary>
		public double? Mass { get; }
	}
}
