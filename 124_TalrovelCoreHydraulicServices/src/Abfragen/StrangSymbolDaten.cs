using Talrovel.Common.Domaintypes.Geometrie;

namespace Talrovel.Core.Hydraulic.Services.Abfragen
{
	/// <summary>
	/// Stellt Informationen bereit, die erforderlich sind um ein Strangsymbol
	/// darzustellen.
	/// </summary>
	public class StrangSymbolDaten
	{
		/// <summary>
		/// Initializiert eine neue Instanz der <see cref="StrangSymbolDaten"/> class.
		/// </summary>
		public StrangSymbolDaten(Durchmesser rohrDurchmesser, Durchmesser? dämmungsDurchmesser)
		{
			// The insulation diameter stays null when no insulation thickness is known.
			RohrDurchmesser = rohrDurchmesser;
			DämmungsDurchmesser = dämmungsDurchmesser;
		}

		/// <summary>
		/// Gibt den Außendurchmsser des Rohrs an.
		/// </summary>
		public Durchmesser RohrDurchmesser { get; set; }

		/// <summary>
		/// Gibt den Außendurchmesser der Dämmungsschicht an.
		/// </summary>
		public Durchmesser? DämmungsDurchmesser { get; set; }
	}
}
