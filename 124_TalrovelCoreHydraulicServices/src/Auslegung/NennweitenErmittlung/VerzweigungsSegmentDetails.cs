using System;
using System.Linq;
using System.Windows.Media.Media3D;

using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Material.TechnicalData.RohreFormstücke;

using IVerzweigungsBauteil = Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile.IVerzweigungsBauteil;

namespace Talrovel.Core.Hydraulic.Services.Auslegung.NennweitenErmittlung
{
	/// <summary>
	/// Stellt die Details eines bestimmten <see cref="VerzweigungsSegment"/> innerhalb einer Teilstrecke zur Verfügung.
	/// </summary>
	public class VerzweigungsSegmentDetails
	{
		/// <summary>
		/// Gibt das <see cref="VerzweigungsSegment"/> zurück.
		/// </summary>
		public VerzweigungsSegment VerzweigungsSegment { get; }

		/// <summary>
		/// Gibt das Nennweiten bezogene <see cref="IRohr"/> der zugehörigen Teilstrecke zurück.
		/// </summary>
		public IRohr Rohr { get; }

		/// <summary>
		/// Gibt die Teilstrecke zurück, die mit dem <see cref="VerzweigungsSegment"/> verbunden ist.
		/// </summary>
		public Teilstrecke Teilstrecke { get; }

		/// <summary>
		/// Erzeugt eine neue Instanz der <see cref="VerzweigungsSegmentDetails"/> Klasse.
		/// </summary>
		/// <param name="teilstrecke">Die <see cref="Teilstrecke"/>.</param>
		/// <param name="verzweigungsBauteil">Das <see cref="IVerzweigungsBauteil"/> zur Erzeugung des <see cref="VerzweigungsSegment"/> innerhalb der Teilstrecke.</param>
		/// <param name="teilstreckenRohr">Das Nennweiten bezogene <see cref="IRohr"/> der Teilstrecke.</param>
		public VerzweigungsSegmentDetails(Teilstrecke teilstrecke, IVerzweigungsBauteil verzweigungsBauteil, IRohr teilstreckenRohr)
			:this(teilstrecke.GetVerzweigungsSegment(verzweigungsBauteil), teilstreckenRohr, teilstrecke)
		{
		}

		/// <summary>
		/// Erzeugt eine neue Instanz der <see cref="VerzweigungsSegmentDetails"/> Klasse.
		/// </summary>
		/// <param name="verzweigungsSegment">Das <see cref="VerzweigungsSegment"/>.</param>
		/// <param name="rohr">Das Nennweiten bezogene <see cref="IRohr"/> der Teilstrecke.</param>
		/// <param name="teilstrecke">Die <see cref="Teilstrecke"/>.</param>
		public VerzweigungsSegmentDetails(VerzweigungsSegment verzweigungsSegment, IRohr rohr, Teilstrecke teilstrecke)
		{
			this.VerzweigungsSegment = verzweigungsSegment;
			this.Rohr = rohr;
			this.Teilstrecke = teilstrecke;
		}

		/// <summary>
		/// Gibt das <see cref="IGeometrieAnschlussDaten"/> zurück, welche mit dem <see cref="VerzweigungsSegment"/> verbunden werden sollen.
		/// </summary>
		public IGeometrieAnschlussDaten ZuVerbindeneAnschlussDaten { get; private set; }

		/// <summary>
		/// Berechnet die zu verbindende <see cref="IGeometrieAnschlussDaten"/> und setzt diese im <see cref="ZuVerbindeneAnschlussDaten"/> Property ein.
		/// </summary>
		public void SetzeZuVerbindeneAnschlussDaten()
		{
			// Cleared first so that a run which falls back to the pipe connection leaves no stale
			// direct connection from an earlier call.
			VerzweigungsSegment.DirektZuVerbindenerAnschluss = null;

			// Das Algorithmus geht wie folgt vor
			// Beim einem VS mit einem externen Anschluss werden alle Bauteile der TS (vom externen Anschluss von VS) durchgelaufen bist einer der folgenden
			// Bedingungen eintrifft
			// 1. Ein Nicht VS Objekt (Es gibt zwei Ausnahmefälle):
			//	a. Die Umlenkung dimensionierungstechnisch als pipe in middle betrachtet und da als VS oder Reduzierstück behandelt werden.
			//	 Um die PIM Umlenkungen von Stichleitungen auszuschließen, wird geprüft, ob es einen anderen angeschlossenen Strang der Umlenkung gibt, der
			//   als VS vorliegt. Somit liegt die Umlenkung dann durchgehend bei den VS vor.
			//	b.	Reduzierstücke zulassen, wenn die Reduzierstücke innerhalb der Stichleitungen liegen. D.h. ein angeschlossenes Bauteil ist kein VS bzw. ein VS behandelte Umlenkung
			// Reduzierstücke führen zur Analyse des kleinsten Durchmessers, welche als Nennweite beachtet werden soll.

			Anschluss GetAnschluss(Point3D? position)
			{
				// Walks the fittings in stored order and returns the first match; with a null
				// position that is simply the first fitting not skipped below.
				foreach (var bauteil in Teilstrecke.Einbauteile)
				{
					if (bauteil is PipeSegment
						|| bauteil is VerzweigungsSegment) // Zählt zu case 1a
						continue;

					// A reducer counts only when none of its neighbours is a branch segment or
					// part of a branching fitting, so reducers between branch segments are passed
					// over.
					if (bauteil is Reduzierstück reduzie && reduzie.AngeschlosseneBauteile.Any(r => r is VerzweigungsSegment || r.HauptBauteil is IVerzweigungsBauteil)) // Zählt zu case 1b
						continue;

					if (bauteil is IRohrUmfassendesBauteil) // Skip komplext Bauteile
						continue;

					// The side is picked from the inlet in design flow direction; a fitting with
					// no other connection falls back to its own inlet.
					Anschluss ownAnschluss = bauteil.GetEingangsAnschluss(Teilstrecke.AuslegungsFließrichtung);
					Anschluss anderenAnschluss = ownAnschluss.TryGetAnderenAnschluss() ?? ownAnschluss;

					// Start segment with flow In, or end segment with flow not In, takes the far
					// side; the other two cases take the inlet itself.
					var anschluss = VerzweigungsSegment == Teilstrecke.StartNodeVerzweigungsSegment ?
						Teilstrecke.AuslegungsFließrichtung == Fließrichtung.VonEndeNachStart ? anderenAnschluss : ownAnschluss :
						Teilstrecke.AuslegungsFließrichtung == Fließrichtung.VonEndeNachStart ? ownAnschluss : anderenAnschluss;

					if (position is null)
						return anschluss;

					// A connection without a known position can never match a given position and
					// is passed over.
					if(anschluss.TryGetAnschlussPosition() is { } posAnschluss)
					{
						if (NetworkNode.IsPositionEqual(posAnschluss, position.Value))
							return anschluss;
					}
				}

				return null;
			}

			// The external connection's position wins when a fitting sits exactly there with
			// geometry data; only then is the direct connection on the segment set.
			var posExternAnschluss = VerzweigungsSegment.ExternerAnschluss.TryGetAnschlussPosition();
			if(posExternAnschluss is not null)
			{
				var extAnschluss = GetAnschluss(posExternAnschluss.Value);
				if(extAnschluss is not null && extAnschluss.GeometrieDaten is not null)
				{
					ZuVerbindeneAnschlussDaten = extAnschluss.GeometrieDaten;
					VerzweigungsSegment.DirektZuVerbindenerAnschluss = ZuVerbindeneAnschlussDaten;

					return;
				}
			}

			// A section with length above zero or with at least one bend always uses the pipe's
			// own end, even if a fitting is found.
			if(Teilstrecke.Länge > Länge.Zero || Teilstrecke.Merkmale.GetUmlenkungsAnzahl() > 0)
			{
				ZuVerbindeneAnschlussDaten = GetGeometrieAnschlussDatenVonRohr();
			}
			else
			{
				var anschluss = GetAnschluss(null);
				// With no length and no bend, the first fitting is used only if it is an external
				// connection with geometry; otherwise the pipe end is used.
				if (anschluss is not null && anschluss.IstExternerAnschluss && anschluss.GeometrieDaten is not null)
				{
					ZuVerbindeneAnschlussDaten = anschluss.GeometrieDaten;
					VerzweigungsSegment.DirektZuVerbindenerAnschluss = ZuVerbindeneAnschlussDaten;
				}
				else
				{
					ZuVerbindeneAnschlussDaten = GetGeometrieAnschlussDatenVonRohr();
				}
			}
		}

		private IGeometrieAnschlussDaten GetGeometrieAnschlussDatenVonRohr()
		{
			// Start segment with flow In joins the pipe outlet, else the inlet; the end segment is
			// the mirror case.
			if (VerzweigungsSegment == Teilstrecke.StartNodeVerzweigungsSegment)
			{
				return Teilstrecke.AuslegungsFließrichtung == Fließrichtung.VonEndeNachStart ? Rohr.Ausgang : Rohr.Eingang;
			}
			else if (VerzweigungsSegment == Teilstrecke.EndNodeVerzweigungsSegment)
			{
				return Teilstrecke.AuslegungsFließrichtung == Fließrichtung.VonEndeNachStart ? Rohr.Eingang : Rohr.Ausgang;
			}
			else
			{
				// Throws when the segment is neither the start nor the end segment of this
				// section.
				throw new InvalidOperationException("Interner Fehler: das VerzweigungsSegment muss in der Teilstrecke enthalten sein.");
			}
		}
	}
}
