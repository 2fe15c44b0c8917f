namespace Talrovel.Material.CharacteristicCurves.Model
{
	using Talrovel.Common.Domaintypes;
	using Talrovel.Common.Domaintypes.Thermodynamik;
	using Talrovel.Common.Domaintypes.Hydraulik;

	/// <summary>
	/// Class that contains information about the autority band
	/// </summary>
	public class AutoritätsBand
	{
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="autoritätMin">
		/// the lower border of the band
		/// </param>
		/// <param name="autoritätMax">
		/// the upper border of the band
		/// </param>
		/// <param name="autoritätMinKvWert">
		/// the kv value corresponding to the lower border of the band
		/// </param>
		/// <param name="autoritätMaxKvWert">
		/// the kv value corresponding to the upper border of the band
		/// </param>
		public AutoritätsBand(Verhältnis autoritätMin, Verhältnis autoritätMax, KvWert autoritätMinKvWert, KvWert autoritätMaxKvWert)
		{
			this.AutoritätMin = autoritätMin;
			this.AutoritätMax = autoritätMax;
			this.AutoritätMinKvWert = autoritätMinKvWert;
			this.AutoritätMaxKvWert = autoritätMaxKvWert;
		}

		/// <summary>
		/// Gets the lower border of the band
		/// </summary>
		public Verhältnis AutoritätMin { get; }

		/// <summary>
		/// Gets the upper border of the band
		/// </summary>
		public Verhältnis AutoritätMax { get; }

		/// <summary>
		/// Gets the kv value corresponding to the lower border of the band
		/// </summary>
		public KvWert AutoritätMinKvWert { get; }

		/// <summary>
		/// Gets the kv value corresponding to the upper border of the band
		/// </summary>
		public KvWert AutoritätMaxKvWert { get; }
	}
}
