/*
 * Builds a building, floor and room hierarchy from document rooms and gives each pipe-network
 * component the OKS string of the room that contains its external connection point. UpdateRäume
 * has to run first. It rebuilds the hierarchy keyed by building number and records one OKS string
 * per building room. UpdateRaumReferenzen tests component points against those recorded rooms.
 * TryGetRaumInfo splits an OKS string back into building, floor and room numbers to look them up
 * in the hierarchy.
 */
namespace Talrovel.Core.Dpni.Ui.Implementation.Shared
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Talrovel.Api.Upw;
    using Talrovel.Core.PipeNetwork.Model;
    using Talrovel.Core.PipeNetwork.Model.Bauteile;
    using Talrovel.Core.PipeNetwork.Model.Rooms;
    using Talrovel.Core.Upw.CadApi.Extensions;

    public class RaumRepository : IRaumRepository
    {
        /// <summary>
        /// Replaced as a whole by each UpdateRäume call; while it is still empty, TryGetRaumInfo
        /// returns null.
        /// </summary>
        private IDictionary<Int32, Gebäude> _gebäudeDictionary = new Dictionary<Int32, Gebäude>();
        /// <summary>
        /// Cleared and refilled by UpdateRäume and searched linearly by TryGetOks for the room
        /// containing a point.
        /// </summary>
        private readonly IDictionary<UpwBuildingRoom, String> _buildingRoomsOks = new Dictionary<UpwBuildingRoom, String>();

        /// <summary>
        /// Returns null at the first step that fails: an empty string, no buildings loaded, an
        /// unparsable OKS, or an unknown building, floor or room.
        /// </summary>
        public RaumInfo TryGetRaumInfo(String oks)
        {
            if (String.IsNullOrEmpty(oks))
            {
                return null;
            }

            if (!_gebäudeDictionary.Any())
            {
                return null;
            }

            if (!ExtractGebäudeGeschossRaum(oks, out var gebäudeNr, out var geschossNr, out var formattedRaumNr))
            {
                return null;
            }

            if (!_gebäudeDictionary.TryGetValue(gebäudeNr, out var gebäude))
            {
                return null;
            }

            var geschoss = gebäude.Geschosse.FirstOrDefault(g => g.Id == geschossNr);
            if (geschoss == null)
            {
                return null;
            }

            // Rooms are matched on FormattedId because the extracted room part has already been
            // normalised with Raum.GetFormattedId.
            var raum = geschoss.Räume.FirstOrDefault(r => r.FormattedId == formattedRaumNr);
            if (raum == null)
            {
                return null;
            }

            return new RaumInfo(raum, geschoss, gebäude);
        }

        private static Boolean ExtractGebäudeGeschossRaum(String oks, out Int32 gebäude, out Int32 geschoss, out String formattedRaumNr)
        {
            gebäude = default;
            geschoss = default;
            formattedRaumNr = String.Empty;
            if (oks == null)
            {
                return false;
            }

            // Both '.' and '_' separate parts and empty parts are dropped, so "1.2.101" and
            // "1..2_101" both give "1", "2", "101"; parts beyond the third are ignored.
            var parts = oks.Split(new[] { '.', '_' }, StringSplitOptions.RemoveEmptyEntries);

            if (parts.Length < 3)
            {
                return false;
            }

            if (!Int32.TryParse(parts[0], out var gebäudeNr))
            {
                return false;
            }

            // Out values are assigned as each part parses, so a false result can still leave
            // gebäude set from the first part.
            gebäude = gebäudeNr;

            if (!Int32.TryParse(parts[1], out var geschossNr))
            {
                return false;
            }

            geschoss = geschossNr;

            formattedRaumNr = Raum.GetFormattedId(parts[2].Trim());

            return true;
        }

        private static String CreateOks(Int32 gebäudeNr, Int32 geschossNr, String raumNr)
        {
            // Joins the three formatted parts with '.', one of the separators
            // ExtractGebäudeGeschossRaum splits on.
            return Gebäude.GetFormattedId(gebäudeNr) + "." + Geschoss.GetFormattedId(geschossNr) + "." + Raum.GetFormattedId(raumNr);
        }

        internal void UpdateRäume(IEnumerable<UpwRoom> documentRooms)
        {
            var buildingRooms = documentRooms.OfType<UpwBuildingRoom>().ToArray();

            var gebäudeList = new List<Gebäude>();

            _buildingRoomsOks.Clear();

            // Int32.Parse throws on a non-numeric BuildingId or FloorId; the exception surfaces
            // during the loop, after _buildingRoomsOks was cleared and before _gebäudeDictionary
            // is replaced.
            var buildingRoomsPerGebäude = buildingRooms.GroupBy(b => Int32.Parse(b.BuildingId));
            foreach (var gebäudeLayer in buildingRoomsPerGebäude)
            {
                var geschossList = new List<Geschoss>();

                var buildingRoomsPerGeschoss = gebäudeLayer.GroupBy(b => Int32.Parse(b.FloorId));
                foreach (var geschossLayer in buildingRoomsPerGeschoss)
                {
                    var raumList = new List<Raum>();
                    foreach (var buildingRoom in geschossLayer)
                    {
                        var raum = new Raum(buildingRoom.Id, buildingRoom.Name);
                        raumList.Add(raum);
                        // The indexer overwrites instead of throwing if the same room object
                        // appears twice.
                        _buildingRoomsOks[buildingRoom] = CreateOks(gebäudeLayer.Key, geschossLayer.Key, buildingRoom.Id);
                    }

                    // The floor name is taken from the group's first room, and rooms are ordered
                    // by Id.
                    var geschoss = new Geschoss(geschossLayer.Key, geschossLayer.First().FloorName, raumList.OrderBy(r => r.Id));

                    geschossList.Add(geschoss);
                }

                var gebäude = new Gebäude(gebäudeLayer.Key, gebäudeLayer.First().BuildingName, geschossList.OrderBy(g => g.Id));
                gebäudeList.Add(gebäude);
            }

            // Keys are unique because the buildings were grouped by number, so ToDictionary cannot
            // hit a duplicate here.
            _gebäudeDictionary = gebäudeList.ToDictionary(g => g.Id, g => g);
        }

        internal void UpdateRaumReferenzen(IMutablePipeNetwork network)
        {
            foreach (RohrnetzBauteil bauteil in network.Bauteile)
            {
                // Resetting first means a component without an external connection, or one outside
                // every room, ends with null rather than a value from an earlier run.
                bauteil.OKS = null;
                var position = TryGetBauteilReferenzPosition(bauteil);
                if (position.HasValue)
                {
                    bauteil.OKS = TryGetOks(position.Value);
                }
            }
        }

        private static System.Windows.Media.Media3D.Point3D? TryGetBauteilReferenzPosition(IRohrnetzBauteil bauteil)
        {
            var rep = bauteil as IBauteilMitUnterbauteilen;
            // For a component with subcomponents, the representative's external connection is
            // tried first, then the component's own connections; the position is always computed
            // on the component itself.
            var repOrBauteil = rep == null ? bauteil : rep.Repräsentant;
            var externerAnschluss = repOrBauteil.Anschlüsse.FirstOrDefault(a => a.IstExternerAnschluss)
                                    ?? bauteil.Anschlüsse.FirstOrDefault(a => a.IstExternerAnschluss);
            if (externerAnschluss == null)
            {
                return null;
            }

            return bauteil.GetAnschlussPosition(externerAnschluss);
        }

        private String TryGetOks(System.Windows.Media.Media3D.Point3D point3D)
        {
            // Returns the OKS of the first room found that contains the point, or null when no
            // room does.
            foreach (var buildingRoomOks in _buildingRoomsOks)
            {
                var (buildingRoom, oks) = (buildingRoomOks.Key, buildingRoomOks.Value);
                if (buildingRoom.IsPointInsideRoom(point3D))
                {
                    return oks;
                }
            }

            return null;
        }
    }
}
