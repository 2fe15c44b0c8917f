/*
 * Finds connection points of pipe-network components that nothing attaches to and logs them as one
 * warning. Connections of components and of pipe segments are gathered, kept only if they can
 * attach to a layer registered for the given GewerkId, and sorted by their rounded point. Because
 * coincident points then sit next to each other, a pairwise scan compares each entry only with its
 * neighbours until the point changes. It marks attachable pairs as connected, and the unmarked
 * component connections are reported.
 */
using Talrovel.Core.EntityModel.Pipework.DrawingValidation;
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.TeighaExtensions;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Core.EntityModel.Pipework.Layermodel;
using Talrovel.Studio.Hydraulic.Cad.Entities;
using Talrovel.Core.EntityModel.Pipework.Errors;
using Talrovel.Messages.Contracts;

namespace Talrovel.Studio.Hydraulic.Cad.Services.DrawingValidation
{
    [Serializable]
    public class FindOpenConnectionsValidationRule : DrawingValidationRule
    {
        /// <summary>
        /// Holds the filtered, sorted array from the last validation run, so derived classes can
        /// read it.
        /// </summary>
        protected ConnectionInfo[] ConnectionInfos;

        public override void LoadOptions()
        {
            // Options are stored under the runtime type name, so a subclass reads its own entry.
            Options = UserDataRepository.LoadObjectUsingXmlSerialization<FindOpenConnectionsValidationRuleOptions>(GetType().Name);
        }

        public override void RestoreToDefaultOptions()
        {
            base.RestoreToDefaultOptions();
            // After the base reset, the rule ends up disabled by default.
            Options.IsEnabled = false;
        }

        public override void ValidateEntities(IEnumerable<CadEntity> zuPrüfendeEntities, GewerkId zuPrüfendesGewerk)
        {
            // The order matters: the scan needs the sorted array, and the report reads the
            // Connected flags the scan sets.
            var connectionInfos = HoleConnetionInfos(zuPrüfendeEntities, zuPrüfendesGewerk);
            PruefeConnectionsAufVerbindungen(connectionInfos);
            ErzeugeFehlermeldungenFuerNichtVerbundeneConnections(connectionInfos);
        }

        protected virtual void ErzeugeFehlermeldungenFuerNichtVerbundeneConnections(ConnectionInfo[] connectionInfos)
        {
            // Pipe-segment connections and connections whose parent is a StrangEntity are never
            // reported; only unmarked component connections count.
            var unverbundeneConnections = connectionInfos.Where(con => (con.Connected == false) && (con.Rohr == null) && !(con.Connection.ParentEntity is StrangEntity)).Select(con => con.Connection).ToList();
            if (!unverbundeneConnections.Any()) return;
            var errorAnschluessenichtVerbunden = new NichtVerbundeneRohrnetzAnschluesseError(unverbundeneConnections.ToArray(), "Unverbundener Bauteilanschluss", MessageLevel.Warning);
            var fehleranzahl = unverbundeneConnections.Count();
            // Picks singular or plural wording, e.g. a count of 3 yields "3 unverbundene
            // Bauteilanschlüsse!".
            var text = fehleranzahl == 1 ? "unverbundener Bauteilanschluss!" : "unverbundene Bauteilanschlüsse!";
            errorAnschluessenichtVerbunden.Text = string.Format("{0} {1}", fehleranzahl, text);
            MessageLogger.Add(errorAnschluessenichtVerbunden);
        }

        private ConnectionInfo[] HoleConnetionInfos(IEnumerable<CadEntity> zuPrüfendeEntities, GewerkId zuPrüfendesGewerk)
        {
            var connectionInfos = new List<ConnectionInfo>();
            // Materialises the sequence once, since it is enumerated twice below.
            var andereEntities = zuPrüfendeEntities as CadEntity[] ?? zuPrüfendeEntities.ToArray();
            connectionInfos.AddRange(andereEntities
                                         .OfType<RohrnetzEntity>()
                                         .SelectMany(item => item.Connections, (item, con) => new ConnectionInfo() { Connection = con }));
            connectionInfos.AddRange(andereEntities
                                         .OfType<RohrsegmentEntity>()
                                         .SelectMany(item => item.Connections, (item, con) => new ConnectionInfo() { Connection = con, Rohr = item }));
            ConnectionInfos = connectionInfos
                .Where(item => IsConnectionUsedByGewerk(item.Connection, zuPrüfendesGewerk))
                .Select(item => new { item, p = item.Connection.VerbindungsPunkt.RoundPoint3d(3)})
                .OrderBy(b => b.p.X)
                .ThenBy(b => b.p.Y)
                .ThenBy(b => b.p.Z)
                .Select(b => b.item)
                .ToArray();
            return ConnectionInfos;
        }

        private bool IsConnectionUsedByGewerk(CadEntityConnection connection, GewerkId gewerkId)
        {
            var registrierteLayerIds = LogicalLayers.Instance.RegisteredLayers
                .Where(item => item.GewerkId == gewerkId)
                .Select(item => item.TalrovelID.ToString().ToLower())
                .ToArray();

            return connection.CanConnectToOnOfThisLayers(registrierteLayerIds);
        }

        private bool IsEqual(Teigha.Geometry.Point3d verbindungsPunkt1, Teigha.Geometry.Point3d verbindungsPunkt2)
        {
            // Coordinates match after rounding to three decimals, e.g. 2.0004 and 1.9996 both
            // become 2.000, while 2.0004 and 2.0006 become 2.000 and 2.001.
            return Math.Round(verbindungsPunkt1.X, 3) == Math.Round(verbindungsPunkt2.X, 3) &&
                   Math.Round(verbindungsPunkt1.Y, 3) == Math.Round(verbindungsPunkt2.Y, 3) &&
                   Math.Round(verbindungsPunkt1.Z, 3) == Math.Round(verbindungsPunkt2.Z, 3);
        }

        private void PruefeConnectionsAufVerbindungen(ConnectionInfo[] connectionInfos)
        {
            for (var i = 0; i < connectionInfos.Count(); i++)
            {
                for (var n = i + 1; n < connectionInfos.Count(); n++)
                {
                    // In the sorted array, the first differing point ends the group, so later
                    // entries need not be checked against entry i.
                    if (IsEqual(connectionInfos[i].Connection.VerbindungsPunkt, connectionInfos[n].Connection.VerbindungsPunkt) == false) break;
                    // A coincident pair that cannot attach stays unmarked, but the scan goes on to
                    // the rest of the group.
                    if (connectionInfos[i].IsConnected(connectionInfos[n]) == false) continue;
                    connectionInfos[i].Connected = true;
                    connectionInfos[n].Connected = true;
                }
            }
        }

        protected class ConnectionInfo
        {
            public bool Connected { get; set; }
            public CadEntityConnection Connection { get; set; }
            public RohrsegmentEntity Rohr { get; set; }

            public bool IsConnected(ConnectionInfo con)
            {
                // When either side is a pipe segment, the other connection must be able to attach
                // to that segment.
                if (Rohr != null || con.Rohr != null)
                {
                    if (Rohr != null && con.Connection.CanConnectToRohr(Rohr)) return true;

                    return con.Rohr != null && Connection.CanConnectToRohr(con.Rohr);
                }
                // Two component connections at the same point count as connected without further
                // checks.
                return true;
            }
        }
    }
}
