/*
 * Gives each component that carries a drainage-area designation the unique designation of an area
 * whose room outline contains the component's first connection position. When several areas
 * contain the position, the one nearest in height wins. Set IstGrundriss first, then call
 * SetRooms, which splits the rooms into roof rooms and open-area rooms. Update then clears every
 * designation and assigns new ones. Open-area components are matched against the repository's
 * Freiflächen and the open-area rooms, and all other components against its Dachflächen and the
 * roof rooms, pairing an area with a room when its Handle equals the room's Id.
 */
using Talrovel.Api.Upw;
using Talrovel.Common.DomainTypes.HydraulicProduct.Abwasser;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Abwasser.Persistence;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media.Media3D;

namespace Talrovel.Core.Dpni.Implementation.WasteWater
{
	public class EntwässerungsflächenReferenzUpdater
	{
		private readonly EntwässerungsflächenRepository _entwässerungsflächenRepository;
		private readonly IsPositionInsideUpwRoomHandler _isPositionInsideEntwässerungsfläche;

		public EntwässerungsflächenReferenzUpdater(EntwässerungsflächenRepository entwässerungsflächenRepository, IsPositionInsideUpwRoomHandler isPositionInsideEntwässerungsfläche)
		{
			_entwässerungsflächenRepository = entwässerungsflächenRepository;
			_isPositionInsideEntwässerungsfläche = isPositionInsideEntwässerungsfläche;
		}

		public UpwRoom[] RoofAreaRooms { get; private set; }
		public UpwRoom[] OpenAreaRooms { get; private set; }
		public bool IstGrundriss { get; set; }

		public void SetRooms(IEnumerable<UpwRoom> upwRooms)
		{
			// SetRooms always sets both arrays together, either both null or both filled, so
			// Update never meets only one of them null.
			if (upwRooms == null || !IstGrundriss)
			{
				RoofAreaRooms = null;
				OpenAreaRooms = null;
				return;
			}
			// Reuses an existing array so the sequence is enumerated only once for the two
			// filters.
			var rooms = upwRooms as UpwRoom[] ?? upwRooms.ToArray();
			RoofAreaRooms = rooms.Where(r => r.RoomType == UpwRoomType.Dachflache).ToArray();
			OpenAreaRooms = rooms.Where(r => r.RoomType == UpwRoomType.Freiflache).ToArray();
		}

		public void Update(IMutablePipeNetwork network)
		{
			if (RoofAreaRooms == null && OpenAreaRooms == null || !IstGrundriss)
			{
				return;
			}
			var bauteileMitEntwÄl = network.Bauteile.OfType<IHatEntwässerungsflächenbezeichnung>().ToArray();
			// Clearing first means a component that lies inside no area ends up with a null
			// designation.
			EntferneZuordnungen(bauteileMitEntwÄl);
			OrdneEntwässerungsflächenZu(bauteileMitEntwÄl, RoofAreaRooms, OpenAreaRooms);
		}

		private void EntferneZuordnungen(IHatEntwässerungsflächenbezeichnung[] bauteile)
		{
			foreach (var b in bauteile)
			{
				b.Entwässerungsflächenbezeichnung = null;
			}
		}

		internal void OrdneEntwässerungsflächenZu(IHatEntwässerungsflächenbezeichnung[] bauteile, UpwRoom[] roofAreasUpw, UpwRoom[] openAreasUpw)
		{
			var freiflächenBauteile = bauteile.Where(b => b.IstFreiflächenBauteil).ToArray();

			// Except compares by default equality and also drops duplicate entries.
			var istinEntwässerungsflächenBauteile = bauteile.Except(freiflächenBauteile).ToArray();
			 var dachflächen = _entwässerungsflächenRepository.Dachflächen.Cast<Entwässerungsfläche>().ToArray();
			 OrdneEntwässerungsflächenZu(istinEntwässerungsflächenBauteile, roofAreasUpw, dachflächen);

			var freiflächen = _entwässerungsflächenRepository.Freiflächen.Cast<Entwässerungsfläche>().ToArray();
			OrdneEntwässerungsflächenZu(freiflächenBauteile, openAreasUpw, freiflächen);
		}

		private void OrdneEntwässerungsflächenZu(IHatEntwässerungsflächenbezeichnung[] bauteile, UpwRoom[] upwRooms, Entwässerungsfläche[] flächen)
		{
			var bezeichnungProBauteil = new Dictionary<IHatEntwässerungsflächenbezeichnung, List<EntwässerungsflächeAndDistance>>();
			foreach (var areaUpw in upwRooms)
			{
				// SingleOrDefault throws if two areas share the room's Id. A room with no matching
				// area is skipped.
				var entwässerungsfläche = flächen.SingleOrDefault(df => df.Handle == areaUpw.Id);
				// Open areas are measured from their lowest Z and roof areas from their highest Z.
				var entwässerungsflächeZ = areaUpw.RoomType == UpwRoomType.Freiflache ? areaUpw.ZMin : areaUpw.ZMax;
				if (entwässerungsfläche != null)
				{
					foreach (var bauteil in bauteile)
					{
						// Only the first connection counts. Components without a connection or
						// without a known position are skipped.
						var bauteilPoint = bauteil.Anschlüsse.FirstOrDefault()?.TryGetAnschlussPosition();
						if (bauteilPoint.HasValue)
						{
							var position = new UpwPosition(bauteilPoint.Value.X, bauteilPoint.Value.Y, bauteilPoint.Value.Z);
							if (_isPositionInsideEntwässerungsfläche(areaUpw, position))
							{
								// For example, a roof with ZMax 12.0 and a component at Z 9.5 give
								// a distance of 2.5.
								var distance = Math.Abs(position.Z - entwässerungsflächeZ);
								if (!bezeichnungProBauteil.TryGetValue(bauteil, out var distances))
								{
									distances = new List<EntwässerungsflächeAndDistance> { new EntwässerungsflächeAndDistance(entwässerungsfläche, distance) };
									bezeichnungProBauteil.Add(bauteil, distances);
								}
								else
								{
									distances.Add(new EntwässerungsflächeAndDistance(entwässerungsfläche, distance));
								}
								// The final loop overwrites this value for every component stored
								// in the dictionary.
								bauteil.Entwässerungsflächenbezeichnung = entwässerungsfläche.EindeutigeBezeichnung;
							}
						}
					}
				}
			}
			foreach (var flächeProBauteil in bezeichnungProBauteil)
			{
				var bauteil = flächeProBauteil.Key;
				// OrderBy is stable, so on equal distances the room enumerated first wins. For
				// example, distances of 2.5 and 0.8 select the 0.8 area.
				var bezeichnung = flächeProBauteil.Value.OrderBy(x => x.Distance).FirstOrDefault()?.Entwässerungsfläche;

				if (bezeichnung != null)
				{
					bauteil.Entwässerungsflächenbezeichnung = bezeichnung.EindeutigeBezeichnung;
				}
			}
		}

		/// <summary>
		/// Pairs a candidate area with the component's vertical distance to it.
		/// </summary>
		private class EntwässerungsflächeAndDistance
		{
			public EntwässerungsflächeAndDistance(Entwässerungsfläche entwässerungsfläche, double distance)
			{
				Entwässerungsfläche = entwässerungsfläche;
				Distance = distance;
			}

			public Entwässerungsfläche Entwässerungsfläche { get; }
			public double Distance { get; }
		}
	}
}
