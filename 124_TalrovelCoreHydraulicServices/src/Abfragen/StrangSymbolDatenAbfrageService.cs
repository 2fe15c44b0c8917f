using System.Collections.Generic;
using System.Linq;

using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

using Talrovel.Common.Domaintypes.Geometrie;

namespace Talrovel.Core.Hydraulic.Services.Abfragen
{
	/// <summary>
	/// Stellt Informationen bereit um Rohrsegmenten in TGA.CB einen Strangsymbol
	/// zuzuordnen.
	/// </summary>
	public class StrangSymbolDatenAbfrageService
	{
		private readonly IEnumerable<Teilstrecke> _teilstrecken;
		/// <summary>
		/// Built lazily on first access and then kept, so sections or handles added later are not
		/// seen.
		/// </summary>
		private IDictionary<string, Teilstrecke> _handleToTeilstrecke;

		public StrangSymbolDatenAbfrageService(IEnumerable<Teilstrecke> teilstrecken)
		{
			_teilstrecken = teilstrecken;
		}

		/// <summary>
		/// Stellt Informationen darüber bereit, welche <see cref="Teilstrecke"/>
		/// einem <see cref="PipeSegment"/> zugeordnet ist. Das
		/// <see cref="PipeSegment"/> wird duch das Handle <see cref="PipeSegment.ObjectId"/>
		/// des Bauteils identifiziert.
		/// </summary>
		public IDictionary<string, Teilstrecke> HandleToTeilstrecke => _handleToTeilstrecke
			?? (_handleToTeilstrecke = CreateHandleToTeilstreckeMapping());

		private IDictionary<string, Teilstrecke> CreateHandleToTeilstreckeMapping()
		{
			var handleToTeilstrecke = new Dictionary<string, Teilstrecke>();

			foreach (var teilstrecke in _teilstrecken)
			{
				foreach (var pipeSegment in teilstrecke.Einbauteile.OfType<PipeSegment>())
				{
					if (pipeSegment.ObjectId != null)
					{
						// Add throws if two pipe segments share one handle; segments without a
						// handle are left out and can never be looked up.
						handleToTeilstrecke.Add(pipeSegment.ObjectId, teilstrecke);
					}
				}
			}

			return handleToTeilstrecke;
		}

		/// <summary>
		/// Gibt Informationen zurück, die erforderlich sind das Strangsymbol
		/// eines durch <paramref name="rohrSegmentHandle"/> identifizierten
		/// <see cref="PipeSegment"/> zu zeichnen.
		/// </summary>
		public StrangSymbolDaten TryGetStrangSymbolDaten(string rohrSegmentHandle)
		{
			if (!HandleToTeilstrecke.TryGetValue(rohrSegmentHandle, out var teilstrecke))
			{
				return null;
			}

			return new StrangSymbolDaten(
				teilstrecke.Rohr.Aussendurchmesser,
				teilstrecke.Dämmung?.DämmschichtDicke.HasValue == true ? Durchmesser.From(teilstrecke.Dämmung.DämmschichtDicke.Value) : (Durchmesser?)null);
		}

		/// <summary>
		/// Gibt die Fließrichtung des Strangsymbols, welches durch <paramref name="rohrSegmentHandle"/>
		/// identifiziert wird, relativ zur Geschossebene zurück.
		/// </summary>
		/// <returns>.
		///		PipeSegmentFließrichtung.Up - Ein positiver Geometrieanteil im Z-Index.<br/>
		///		PipeSegmentFließrichtung.Down - Ein negativer Geometrieanteil im Z-Index.<br/>
		///		PipeSegmentFließrichtung.InvalidOrUnknown - Kann bei einem Fehlerfall zurückgegeben werden.
		/// </returns>
		public PipeSegmentFließrichtung TryGetFließrichtungFromPipeSegmentHandle(string rohrSegmentHandle)
		{
			if (!HandleToTeilstrecke.TryGetValue(rohrSegmentHandle, out var teilstrecke))
			{
				return PipeSegmentFließrichtung.InvalidOrUnknown;
			}

			// Single throws if the handle occurs more than once, or not at all, among the
			// section's fittings.
			var bauteil = teilstrecke.Einbauteile.Single(e => e.ObjectId == rohrSegmentHandle);
			// Only two-connection parts are handled, so that one end is the inlet and the other
			// the outlet.
			if (bauteil.Anschlüsse.Length != 2)
			{
				return PipeSegmentFließrichtung.InvalidOrUnknown;
			}

			var verwendeterAnschluss = bauteil.Anschlüsse[0];
			var andererAnschluss = bauteil.Anschlüsse[1];

			var farInHaus = bauteil.GetEingangsAnschluss(teilstrecke.AuslegungsFließrichtung);
			Anschluss nearInHaus = null;

			// If the inlet is neither of the two connections, direction is unknown rather than
			// guessed.
			if (farInHaus == verwendeterAnschluss) {
				nearInHaus = andererAnschluss;
			} else if (farInHaus == andererAnschluss) {
				nearInHaus = verwendeterAnschluss;
			} else {
				return PipeSegmentFließrichtung.InvalidOrUnknown;
			}

			double? farInHausZ = farInHaus.Node.Position?.Z;
			if (farInHausZ == null)
			{
				return PipeSegmentFließrichtung.InvalidOrUnknown;
			}

			double? nearInHausZ = nearInHaus.Node.Position?.Z;
			if (nearInHausZ == null)
			{
				return PipeSegmentFließrichtung.InvalidOrUnknown;
			}

			// Inlet lower than outlet gives Up; for example an inlet Z of 0 and outlet Z of 3
			// gives Up. Equal heights, a horizontal pipe, give InvalidOrUnknown.
			if (farInHausZ < nearInHausZ)
			{
				return PipeSegmentFließrichtung.Up;
			}
			else if (farInHausZ > nearInHausZ)
			{
				return PipeSegmentFließrichtung.Down;
			}

			return PipeSegmentFließrichtung.InvalidOrUnknown;
		}
	}

	/// <summary>
	/// Definiert die Fließrichtung eines Strangsymbols relativ zur Geschossebene.
	/// </summary>
	public enum PipeSegmentFließrichtung
	{
		/// <summary>
		/// Es handelt sich um einen unbekannten oder ungültigen Fall.
		/// </summary>
		InvalidOrUnknown = 0,

		/// <summary>
		/// Das Strangsymbol hat einen positiven Z-Index.
		/// </summary>
		Up = 1,

		/// <summary>
		/// Das Strangsymbol hat einen negativen Z-Index.
		/// </summary>
		Down = 2,
	}
}
