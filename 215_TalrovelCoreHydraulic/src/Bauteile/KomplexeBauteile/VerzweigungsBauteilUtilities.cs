/*
 * Gives static helpers for branch components. They pick the smaller of two optional angles, find
 * the position of the far connection of the single component attached to a connection, and measure
 * the angle at an intersection point between two points.
 */
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Utilities;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;
using Talrovel.Messages.Services;
using System.Linq;
using System.Windows.Media.Media3D;

namespace Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile
{
	/// <summary>
	/// Klasse mit Helperfunktionen für die Verzweigungstypen
	/// </summary>
	public static class VerzweigungsBauteilUtilities
	{
		/// <summary>
		/// Der eigentliche Abzweig ist prinzipiell der kleinere. Ist der andere segment nicht bekannt,
		/// kann der Abzweig auch nicht bestimmt werden.
		/// </summary>
		/// <param name="winkel1">First parameter.</param>
		/// <param name="winkel2">The winkel2.</param>
		public static Winkel? ErmittleAbzweigWinkel(Winkel? winkel1, Winkel? winkel2)
		{
			// Returns whichever angle is known. With both known the smaller wins, for example 45°
			// and 90° give 45°, and equal angles return winkel1.
			if (!winkel1.HasValue) return winkel2;
			if (!winkel2.HasValue) return winkel1;

			return winkel1 > winkel2 ? winkel2 : winkel1;
		}

		public static Point3D? GetPositionVonAnderenAnschlussVonAngeschlossenemEinbauteil(this Anschluss tstückAnschluss)
		{
			var angeschlosseneAnschlüsse = tstückAnschluss.AngeschlosseneAnschlüsse.ToArray();
			// More than one attached connection raises an exception that also marks the component
			// as not deletable; with none attached the result below is null.
			if (angeschlosseneAnschlüsse.Length > 1)
				throw new InvalidBauteilException(tstückAnschluss.Einbauteil, DitaTextFactory.ZuvieleBauteileAnTStueck())
				{
					CanDeleteBauteil = false
				};

			var andererAnschluss = angeschlosseneAnschlüsse.SingleOrDefault()?.TryGetAnderenAnschluss();
			if (andererAnschluss == null) return null;
			return andererAnschluss.TryGetAnschlussPosition();
		}

		public static Winkel? BerechneWinkelZweierStreckenMitSchnittpunkt(
			Point3D? punkt1,
			Point3D? punkt2,
			Point3D schnittPunkt)
		{
			if (!punkt1.HasValue || !punkt2.HasValue) return null;

			var vektor1 = new Vector3D(punkt1.Value.X, punkt1.Value.Y, punkt1.Value.Z);
			var vektor2 = new Vector3D(punkt2.Value.X, punkt2.Value.Y, punkt2.Value.Z);
			var schnittAlsVektor = new Vector3D(schnittPunkt.X,
				schnittPunkt.Y, schnittPunkt.Z);
			// Both direction vectors point from a point toward the intersection, so the angle is
			// measured there. For example, (1,0,0) and (0,1,0) with the intersection at the origin
			// give 90°.
			var richtungsVektor1 = schnittAlsVektor - vektor1;
			var richtungsVektor2 = schnittAlsVektor - vektor2;
			var winkelFloatingPoint = Vector3D.AngleBetween(richtungsVektor1, richtungsVektor2);
			// A NaN angle, as from a point lying on the intersection, is returned as null instead
			// of an angle.
			if (double.IsNaN(winkelFloatingPoint)) return null;
			return Winkel.FromGrad(winkelFloatingPoint);
		}
	}
}
