/*
 * Read-only pairing of a flow velocity with a volume flow; CurveParameters holds a sequence of
 * these and falls back to an empty one when none is passed.
 */
namespace Talrovel.Material.CharacteristicCurves.Model
{
	using Talrovel.Common.Domaintypes;
	using Talrovel.Common.Domaintypes.Hydraulik;

	public class StrömungsGeschwindigkeitMarker
	{
		public StrömungsGeschwindigkeitMarker(StrömungsGeschwindigkeit strömungsGeschwindigkeit, Volumenstrom volumenstrom)
		{
			this.StrömungsGeschwindigkeit = strömungsGeschwindigkeit;
			this.Volumenstrom = volumenstrom;
		}

		public StrömungsGeschwindigkeit StrömungsGeschwindigkeit { get; }

		public Volumenstrom Volumenstrom { get; }
	}
}
