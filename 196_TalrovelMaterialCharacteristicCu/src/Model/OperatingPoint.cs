/*
 * Read-only pairing of a BetriebsPunkt with a hint text, both fixed at construction.
 */
namespace Talrovel.Material.CharacteristicCurves.Model
{
	using Talrovel.Common.Physics.Hydraulics;

	public class OperatingPoint
	{
		public OperatingPoint(BetriebsPunkt point, string hint)
		{
			this.Point = point;
			this.Hint = hint;
		}

		public BetriebsPunkt Point { get; }

		public string Hint { get; }
	}
}
