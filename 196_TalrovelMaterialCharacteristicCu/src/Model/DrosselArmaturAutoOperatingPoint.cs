/*
 * Read-only record of a temperature, a kv value and a hint text, each fixed in the constructor and
 * never changed afterwards.
 */
namespace Talrovel.Material.CharacteristicCurves.Model
{
	using Talrovel.Common.Domaintypes;
	using Talrovel.Common.Domaintypes.Thermodynamik;
	using Talrovel.Common.Domaintypes.Hydraulik;

	public class DrosselArmaturAutoOperatingPoint
	{
		public DrosselArmaturAutoOperatingPoint(Temperatur temperatur, KvWert kvWert, string hint)
		{
			this.Temperatur = temperatur;
			this.KvWert = kvWert;
			this.Hint = hint;
		}

		public Temperatur Temperatur { get; }

		public KvWert KvWert { get; }

		public string Hint { get; }
	}
}
