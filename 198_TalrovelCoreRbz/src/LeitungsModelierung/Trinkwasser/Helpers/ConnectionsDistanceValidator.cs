/*
 * Flags connection handles on each given layer whose spacing breaks a distance rule. Vertically,
 * neighbouring connections in the same X column are flagged when they are farther apart than the
 * limit; horizontally, neighbours along X are flagged when they are closer than the limit. Each
 * public method filters by layer and sorts, then passes the ordered sequence to a private walker
 * that compares each connection with the one before it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Rbz.LeitungsModelierung.Shared;

namespace Talrovel.Core.Rbz.LeitungsModelierung.Trinkwasser.Helpers
{
    internal class ConnectionsDistanceValidator
    {
        public IEnumerable<string> CheckVerticalConnectionDistance(IEnumerable<CntComponentConnection> connections, double maxAllowedDistance, IEnumerable<string> relevanteLayer)
        {
            var handles = new List<string>();
            // Materialised once because the sequence is filtered again for every layer.
            var connectionsArray = connections.ToArray();
            foreach (var layer in relevanteLayer)
            {
                var systemConnections = connectionsArray.Where(c => c.IsAcceptedLayer(layer));
                // Columns form only from exactly equal X values, so a connection offset by any
                // amount lands in its own group and is never compared vertically.
                var groups = systemConnections.GroupBy(c => c.Position.X);
                
                foreach (var group in groups)
                {
                    // Connections are sorted by Y so only neighbours in the column are compared.
                    var connectionGroup = group.OrderBy(c => c.Position.Y);
                    // A component can be reported several times, from different pairs, columns or
                    // layers, and duplicates are kept.
                    handles.AddRange(this.CheckVerticalDistances(connectionGroup, maxAllowedDistance));
                }
            }
            
            return handles;
        }
        
        public IEnumerable<string> CheckHorizontalConnectionDistance(IEnumerable<CntComponentConnection> connections, double maxAllowedDistance, IEnumerable<string> relevanteLayer)
        {
            var handles = new List<string>();
            var connectionsArray = connections.ToArray();
            foreach (var layer in relevanteLayer)
            {
                // All connections of the layer are sorted by X regardless of Y, so neighbours may
                // lie in different rows.
                var systemConnections = connectionsArray
                    .Where(c => c.IsAcceptedLayer(layer))
                    .OrderBy(c => c.Position.X);
                
                handles.AddRange(this.CheckHorizontalDistances(systemConnections, maxAllowedDistance));
            }
            
            return handles;
        }

        private IEnumerable<string> CheckVerticalDistances(IEnumerable<CntComponentConnection> connections, double allowedDistance)
        {
            CntComponentConnection? previousConnection = null;
            var result = new List<string>();
            foreach (var cntComponentConnection in connections)
            {
                if (previousConnection != null)
                {
                    var d = Math.Abs(previousConnection.Position.Y - cntComponentConnection.Position.Y);
                    // Example with limit 0.5: Y values 0, 0.4 and 1.2 give gaps 0.4 and 0.8, so
                    // only the pair 0.4 and 1.2 adds both parents' handles, given a tolerance
                    // below 0.1.
                    if (d > allowedDistance - CntBase.Tolerance)
                    {
                        result.Add(previousConnection.ParentCntComponent.Handle);
                        result.Add(cntComponentConnection.ParentCntComponent.Handle);
                    }
                }
                
                previousConnection = cntComponentConnection;
            }

            return result;
        }
        
        private IEnumerable<string> CheckHorizontalDistances(IEnumerable<CntComponentConnection> connections, double allowedDistance)
        {
            CntComponentConnection? previousConnection = null;
            var result = new List<string>();
            foreach (var cntComponentConnection in connections)
            {
                if (previousConnection != null)
                {
                    var d = Math.Abs(previousConnection.Position.X - cntComponentConnection.Position.X);
                    // The test runs opposite to the vertical one: a gap below the limit plus
                    // tolerance flags the pair, but only the earlier connection's handle is added.
                    if (d < allowedDistance + CntBase.Tolerance)
                    {
                        result.Add(previousConnection.ParentCntComponent.Handle);
                    }
                }
                
                previousConnection = cntComponentConnection;
            }

            return result;
        }
    }
}
