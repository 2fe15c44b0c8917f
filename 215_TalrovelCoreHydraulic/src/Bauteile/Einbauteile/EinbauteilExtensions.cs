using System;
using System.Linq;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Bauteile.Einbauteile
{
	/// <summary>
	/// Diese Klasse beinhaltet Extensions für Einbauteile.
	/// </summary>
	// ReSharper disable once InconsistentNaming
	public static class EinbauteilExtensions
	{
		public static string BerechneIdVonEinbauteil(this Einbauteil einbauteil)
		{
			return BerechneId(einbauteil);
		}

		/// <summary>
		/// Berechnet die ID des derzeitigen <see cref="Einbauteil"/>.
		/// Die Berechnung erfolgt rekursiv.
		/// Beispiele:
		/// Eine Leitungsabzweigung ohne weitere Unterbauteile hat die ID 0
		/// Wird ein T-Stück in die Leitungsabzweigung eingefügt, so erhält dieses T-Stück die ID 0_0.
		///							Leitungsabzweigung (ID 0)
		///                          /_________ \
		///                         /           \
		///				Leitung1 (0_0)	         Leitung 2 (0)
		/// Wird ein Filter in Leitung1 eingefügt, so erhält der Filter die ID 0_0_0.
		/// Es entsteht dann folgende Struktur:
		/// 							Leitungsabzweigung (ID 0)
		///                           /          \
		///                         /            \
		///				Leitung1 (0_0)	        Leitung 2 (0)
		///					   /
		///					  /
		///				  Filter (0_0_0)
		/// Sobald ein Einbauteil zu den Unterboten des Hauptbauteils hinzugefügt wird, erhält dieses den Suffix 0.
		/// So lange noch keine Einbauteile zum Hauptbauteil hinzugefügt wurden, ist gibt es kein Suffix.
		/// </summary>
		/// <param name="bauteil">Das Einbauteil bzgl. dessen die ID berechnet wird.</param>
		/// <returns>Die ID</returns>
		/// <exception cref="ArgumentException">Ungültige Teilstreckendefinition</exception>
		private static string BerechneId(IRohrnetzBauteil bauteil)
		{
			// Top-level components without a container get an empty ID.
			var containerBauteil = bauteil.ParentBauteil as IBauteilMitUnterbauteilen;
			if (containerBauteil == null)
				return string.Empty;

			string id = string.Empty;

			// Recurses only when the parent is nested itself; an empty parent ID becomes "_0", so
			// the first nested level is always marked.
			if (bauteil.ParentBauteil.ParentBauteil != null)
			{
				string parentId = BerechneId(bauteil.ParentBauteil);
				if (!string.IsNullOrEmpty(parentId))
					id += parentId;
				else
					id += "_0";
			}

			// Index 0 adds no suffix, e.g. the third sub-component of a top-level container gets
			// "_2".
			var indexEinbauteil = containerBauteil.Unterbauteile.ToList().IndexOf(bauteil);
			if (indexEinbauteil < 0)
				throw new ArgumentException("Ungültige Teilstreckendefinition");

			if (indexEinbauteil > 0)
				return id + "_" + indexEinbauteil;
			return id;
		}

		/// <summary>
		/// Überprüft ob das aktuelle Einbauteil der erste Repräsentant des Hauptbauteils ist.
		/// </summary>
		public static bool IstErsterRepräsentantVonHauptBauteil(this Einbauteil einbauteil)
		{
			// wenn das einbauteil kein parentbauteil hat, kann das hauptbauteil nur die einstellung selbst sein.
			if (einbauteil.ParentBauteil == null) return true;

			// Every nested component is expected to belong to a main component with
			// sub-components; anything else is treated as a model error.
			if (!(einbauteil.HauptBauteil is IBauteilMitUnterbauteilen hb))
				throw new InvalidOperationException(
					"Interner Fehler: es wird vorausgesetzt, dass ein Hauptbauteil mit Unterbauteilen vom Typ IBauteilMitUnterbauteilen sein muss.");
			// Checks reference identity, not equality, so an equal but separate object does not
			// count.
			return ReferenceEquals(einbauteil, hb.Repräsentant);
		}

		/// <summary>
		/// Überprüft ob das übergenbene Einbauteil ein Repräsentant des Hauptbauteils ist.
		/// </summary>
		public static bool IstRepräsentantVonHauptBauteil(this Einbauteil einbauteil)
		{
			// wenn das einbauteil kein parentbauteil hat, kann das hauptbauteil nur die einstellung selbst sein.
			if (einbauteil.ParentBauteil == null) return true;

			if (!(einbauteil.HauptBauteil is IBauteilMitUnterbauteilen hb))
				throw new InvalidOperationException(
					"Interner Fehler: es wird vorausgesetzt, dass ein Hauptbauteil mit Unterbauteilen vom Typ IBauteilMitUnterbauteilen sein muss.");
			return hb.Repräsentanten.Contains(einbauteil);
		}
	}
}
