/*
 * Builds the list of show/hide entries for drawn elements, each pairing a group and a subgroup
 * with one drawing handle. Media found on the components are mapped to trades. Each component
 * connection is wrapped in a KdConnection that carries its medium, linked to the component's other
 * connections and given nearby connections as neighbors. Each component's drawing handles, taken
 * from the component-to-handle map, are listed once per medium under that medium's trade, and room
 * handles are appended under one areas group. The class keeps no state, so every call starts from
 * the given inputs.
 */
using Talrovel.Api.Upw.Ui.CadView.Services.ConnectionNeighborFinder;
using Talrovel.Api.Upw.Ui.Properties;
using Talrovel.Core.CadCtrl;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Api.Upw.Ui.CadView.Services
{
    internal static class HideableHandlesCreationService
    {
        /// <summary>
        /// Connections closer together than this distance count as neighbors in the range search.
        /// </summary>
        private const double DistanceTolerance = 0.01;

        public static IReadOnlyCollection<HideableHandle> CreateHideableHandleFromUpw(
            IReadOnlyDictionary<string, string[]> componentIdToConnectionDict,
            IEnumerable<UpwComponent> upwComponents,
            DrawRoomsResult drawRoomsResult)
        {
            // Reuses the array when one is passed, so the components are enumerated only once.
            var componentsAr = upwComponents as UpwComponent[] ?? upwComponents.ToArray();
            var availabelMedien = GetAvailabelMedien(componentsAr);
            var gewerkDict = CreateGewerkDict(availabelMedien);

            var result = CreateKdConnections(componentsAr, availabelMedien, componentIdToConnectionDict);
            var kdConnections = result.Item1;
            var upwComponentInfos = result.Item2;
            // Runs before the list is built, so the KdConnection objects held by each
            // UpwComponentInfo already carry their neighbors.
            SetNeighborsTokdConnections(kdConnections);

            var hideableHandleList = CreateHideableHandleList(upwComponentInfos, gewerkDict);
            AddAreas(drawRoomsResult, hideableHandleList);

            return hideableHandleList;
        }

        /// <summary>
        /// A null result adds nothing. Otherwise every roof, open-area and building-room handle
        /// gets its own entry under the same main group, with the subgroup naming its room type.
        /// </summary>
        private static void AddAreas(DrawRoomsResult drawRoomsResult,
            List<HideableHandle> hideableHandleList)
        {
            if (drawRoomsResult != null)
            {
                var mainGroupName = Resources.HideableHandlesCreationService_Flächen;
                foreach (string roofAreaDrawRoomsResult in drawRoomsResult.RoofAreaHandles)
                {
                    var hideableHandle = new HideableHandle(mainGroupName,
                        Resources.HideableHandlesCreationService_Dachflächen, roofAreaDrawRoomsResult);
                    hideableHandleList.Add(hideableHandle);
                }

                foreach (string openAreaDrawRoomsResult in drawRoomsResult.OpenAreaHandles)
                {
                    var hideableHandle = new HideableHandle(mainGroupName,
                        Resources.HideableHandlesCreationService_Freiflächen, openAreaDrawRoomsResult);
                    hideableHandleList.Add(hideableHandle);
                }

                foreach (string buildingRoomDrawRoomsResult in drawRoomsResult.BuildingRoomHandles)
                {
                    var hideableHandle = new HideableHandle(mainGroupName,
                        Resources.HideableHandlesCreationService_Räume, buildingRoomDrawRoomsResult);
                    hideableHandleList.Add(hideableHandle);
                }
            }
        }

        /// <summary>
        /// Turns underscores in enum names into hyphens for display; for example, A_B becomes A-B.
        /// </summary>
        private static string GetMediumDisplayName(string upwMedium) => upwMedium.Replace('_', '-');

        /// <summary>
        /// Produces one entry per medium and drawing handle of each component, so a component with
        /// two media and one handle yields two entries. Components without drawing handles
        /// contribute nothing. The indexer needs a trade for every medium GetMedien returns and
        /// throws KeyNotFoundException otherwise.
        /// </summary>
        private static List<HideableHandle> CreateHideableHandleList(IEnumerable<UpwComponentInfo> upwComponentInfos,
            Dictionary<string, string> gewerkDict)
        {
            var hideableHandleList = new List<HideableHandle>();
            foreach (var upwComponentInfo in upwComponentInfos)
            {
                var medien = upwComponentInfo.GetMedien();
                foreach (var medium in medien)
                {
                    if (upwComponentInfo.DrawingHandles != null)
                    {
                        foreach (var drawingHandle in upwComponentInfo.DrawingHandles)
                        {
                            var gewerk = gewerkDict[medium];
                            var handle = new HideableHandle(gewerk, GetMediumDisplayName(medium), drawingHandle);
                            hideableHandleList.Add(handle);
                        }
                    }
                }
            }

            return hideableHandleList;
        }

        /// <summary>
        /// A connection with at least one other connection within DistanceTolerance gets those
        /// connections as neighbors and is marked connected; isolated connections are left
        /// unchanged.
        /// </summary>
        private static void SetNeighborsTokdConnections(List<KdConnection> kdConnections)
        {
            var connectionNeighborFinderService = new ConnectionNeighborFinderService(kdConnections);
            foreach (KdConnection connection in kdConnections)
            {
                var rangeSearch = connectionNeighborFinderService.RangeSearch(connection, DistanceTolerance);
                if (rangeSearch.Any())
                {
                    connection.SetNeighbors(rangeSearch);
                    connection.SetConnected();
                }
            }
        }

        /// <summary>
        /// Gives every connection a running id across all components, plus its index within its own
        /// component. A component with a defined medium passes that medium to all its connections.
        /// For a component with an undefined medium, a connection takes its own Id as medium only
        /// when that Id equals a medium name used by some component, and otherwise gets null.
        /// Returns the flat connection list and one info per component, in input order.
        /// </summary>
        private static (List<KdConnection>, List<UpwComponentInfo>) CreateKdConnections(UpwComponent[] componentsAr,
            HashSet<string> availabelMedien,
            IReadOnlyDictionary<string, string[]> componentIdToConnectionDict)
        {
            var connectionId = 0;
            var kdConnections = new List<KdConnection>();
            var upwComponentInfos = new List<UpwComponentInfo>();
            foreach (UpwComponent upwComponent in componentsAr)
            {
                var upwMedium = upwComponent.Medium;
                var medium = upwMedium == UpwMedium.None ? null : upwMedium.ToString();

                var componentInfo = new UpwComponentInfo();
                for (var i = 0; i < upwComponent.Connections.Length; i++)
                {
                    var connection = upwComponent.Connections[i];
                    KdConnection kdConnection;
                    if (medium != null)
                    {
                        kdConnection = new KdConnection(connectionId++, connection, medium, i);
                        kdConnection.UpwComponent = upwComponent;
                    }
                    else
                    {
                        var networkConnection = availabelMedien.Contains(connection.Id) ? connection.Id : null;
                        kdConnection = new KdConnection(connectionId++, connection, networkConnection, i);
                        kdConnection.UpwComponent = upwComponent;
                    }

                    kdConnections.Add(kdConnection);
                    componentInfo.KdConnections.Add(kdConnection);
                }

                // Each connection learns its siblings on the same component; the list passed in
                // includes the connection itself.
                foreach (KdConnection connection in componentInfo.KdConnections)
                {
                    connection.SetOtherKdConnections(componentInfo.KdConnections);
                }

                componentInfo.Gewerk = upwMedium.GetGewerk();
                // Components with no entry in the handle map keep DrawingHandles null.
                if (componentIdToConnectionDict.TryGetValue(upwComponent.Id, out var handles))
                {
                    componentInfo.DrawingHandles = handles;
                }

                upwComponentInfos.Add(componentInfo);
            }

            return (kdConnections, upwComponentInfos);
        }

        /// <summary>
        /// Media whose GetGewerk returns null are left out, so they have no trade entry.
        /// </summary>
        private static Dictionary<string, string> CreateGewerkDict(HashSet<string> availabelMedien)
        {
            var gewerkDict = new Dictionary<string, string>();
            foreach (var medium in availabelMedien)
            {
                var gewerk = medium.GetGewerk();
                if (gewerk != null)
                {
                    gewerkDict.Add(medium, gewerk);
                }
            }

            return gewerkDict;
        }

        /// <summary>
        /// Collects distinct medium names as the enum's ToString text, skipping Undefined.
        /// </summary>
        private static HashSet<string> GetAvailabelMedien(IEnumerable<UpwComponent> upwComponents)
        {
            var medientypList = new HashSet<string>();
            foreach (UpwComponent upwComponent in upwComponents)
            {
                var upwMedium = upwComponent.Medium;
                if (upwMedium != UpwMedium.None)
                {
                    var medium = upwMedium.ToString();
                    medientypList.Add(medium);
                }
            }

            return medientypList;
        }
    }
}
