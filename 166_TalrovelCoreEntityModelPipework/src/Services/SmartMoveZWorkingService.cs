/*
 * Derives the actions that move pipes and components to a target Z, working only on working-model
 * entities and returning the changes as actions. CreateMoveToZActions runs three passes that share
 * one list of CadEntityConnectionInfo records and one action list. First, pipe ends are moved and
 * their connections recorded. Second, component connections are recorded and component positions
 * changed. Last, each moved connection is reattached to entities outside the selection. That pass
 * reads the old and new points gathered by the first two, so the order must stay.
 */
using Talrovel.Core.EntityModel.Pipework.WorkingModel;
using System;
using System.Collections.Generic;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Core.CadApi.TeighaExtensions;
using Talrovel.Core.EntityModel.Pipework.WorkingModel.Actions;
using Talrovel.Core.EntityModel.Pipework.WorkingModel.Extensions;
using System.Linq;

namespace Talrovel.Core.EntityModel.Pipework.Services
{
    public class SmartMoveZWorkingService
    {
        //------------------------------------------------
        // Öffentliche Methoden
        //------------------------------------------------
        public IEnumerable<EntityAction> CreateMoveToZActions(PipeEntity[] toMovePipes, ComponentEntity[] toMoveComponents, Länge z)
        {
            var actions = new List<EntityAction>();
            var changedPipes = new HashSet<PipeEntity>();

            // verschiebe die Rohre und sammle die Punkt-Informationen im Connections
            var connectionInfos = new List<CadEntityConnectionInfo>();
            var allPipeHandles = new HashSet<string>(toMovePipes.Select(p => p.Handle));
            var allComponentHandles = new HashSet<string>(toMoveComponents.Select(p => p.Handle));
            // Any connected entity whose handle is missing from this set counts as external.
            var allToMoveHandles = new HashSet<string>(allPipeHandles.Concat(allComponentHandles));

            MovePipesAndCollectConnections(z, toMovePipes, allToMoveHandles, connectionInfos, changedPipes, actions);
            MoveComponentsAndCollectConnections(z, toMoveComponents, allToMoveHandles, connectionInfos, actions);

            // sammle die zu verschiebenden Connections und verbinde diese erneut
            ReConnectPipeConnections(connectionInfos, actions);

            return actions;
        }

        //------------------------------------------------
        // Hilfsmethoden
        //------------------------------------------------
        private void MovePipesAndCollectConnections(Länge z, PipeEntity[] toMovePipes, HashSet<string> allToMoveHandles, List<CadEntityConnectionInfo> connectionInfos, HashSet<PipeEntity> changedPipes, List<EntityAction> actions)
        {
            // sammle die Connections der zu verschiebenden Pipes und verschiebe diese
            foreach (var pipeEntity in toMovePipes)
            {
                // Each pipe connection gets its own record, so a pipe with two connections adds
                // two.
                foreach (var connection in pipeEntity.Connections)
                {
                    var connectionInfo = new CadEntityConnectionInfo(connection);
                    connectionInfos.Add(connectionInfo);
                    connectionInfo.ConnectedExternalEntities = connectionInfo.Connection.ConnectedEntities.Where(c => !allToMoveHandles.Contains(c.Handle)).ToArray();
                    // A connection counts as only external when it has at least one partner and
                    // none of its partners is being moved; a connection with no partners is never
                    // only external.
                    connectionInfo.IsConnectedOnlyWithExternalEntities = connectionInfo.ConnectedEntityHandles.Any() && !connectionInfo.ConnectedEntityHandles.Any(allToMoveHandles.Contains);
                    var isVerticalPipe = pipeEntity.IsVerticalPipe();
                    // The end of a vertical pipe that touches only external entities stays put, so
                    // the riser stretches instead of detaching. Example: a riser from z=0 to z=3
                    // whose lower end joins an unmoved pipe, moved to z=2, keeps z=0 and becomes
                    // 0..2.
                    connectionInfo.MoveConnection = !(connectionInfo.IsConnectedOnlyWithExternalEntities && isVerticalPipe);
                    connectionInfo.LayerId = pipeEntity.LayerId;

                    if (connectionInfo.MoveConnection)
                    {
                        // Connection id 1 is taken as the start point and any other id as the end
                        // point; only Z is replaced, X and Y stay.
                        if (connection.Id == 1)
                        {
                            connectionInfo.OldPoint = pipeEntity.StartPoint;
                            pipeEntity.StartPoint = new Teigha.Geometry.Point3d(pipeEntity.StartPoint.X, pipeEntity.StartPoint.Y, z.InMeter);
                            connectionInfo.NewPoint = pipeEntity.StartPoint;
                        }
                        else
                        {
                            connectionInfo.OldPoint = pipeEntity.EndPoint;
                            pipeEntity.EndPoint = new Teigha.Geometry.Point3d(pipeEntity.EndPoint.X, pipeEntity.EndPoint.Y, z.InMeter);
                            connectionInfo.NewPoint = pipeEntity.EndPoint;
                        }

                        // A pipe with both ends moved is listed once, so it later gets a single
                        // action.
                        if (!changedPipes.Contains(pipeEntity))
                            changedPipes.Add(pipeEntity);
                    }
                }
            }

            // lösche die Pipes, die keine Ausdehnung haben mehr und sammle die änderungen
            DeleteNullPipesAndUpdate(changedPipes, actions);
        }

        private void MoveComponentsAndCollectConnections(Länge z, ComponentEntity[] toMoveComponents, HashSet<string> allToMoveHandles, List<CadEntityConnectionInfo> connectionInfos, List<EntityAction> actions)
        {
            // sammle die Connections der zu verschiebenden Components
            foreach (var componentEntity in toMoveComponents)
            {
                foreach (var connection in componentEntity.Connections)
                {
                    var connectionInfo = new CadEntityConnectionInfo(connection);
                    connectionInfos.Add(connectionInfo);
                    connectionInfo.ConnectedExternalEntities = connectionInfo.Connection.ConnectedEntities.Where(c => !allToMoveHandles.Contains(c.Handle)).ToArray();
                    connectionInfo.IsConnectedOnlyWithExternalEntities = connectionInfo.ConnectedEntityHandles.Any() && !connectionInfo.ConnectedEntityHandles.Any(allToMoveHandles.Contains);
                    // Component connections always move, because the whole component shifts.
                    connectionInfo.MoveConnection = true;
                    connectionInfo.OldPoint = connection.Position;
                    // The Z difference is added: a connection at (x, y, 3.2) with target 2.0 gets
                    // (x, y, 2.0).
                    connectionInfo.NewPoint = connection.Position + new Teigha.Geometry.Vector3d(0, 0, z.InMeter - connection.Position.Z);
                    connectionInfo.LayerId = connection.LayerId;

                    // The layer for a later bridging pipe falls back to the first connected entity
                    // that has a layered connection at the same position, and then to the
                    // component's own layer.
                    if (string.IsNullOrEmpty(connectionInfo.LayerId))
                    {
                        var comparer = new Point3dComparer();
                        foreach (var connectedEntity in connection.ConnectedEntities)
                        {
                            var cadLine = connectedEntity.Connections.FirstOrDefault(c => comparer.Equals(c.Position, connection.Position));
                            if (!string.IsNullOrEmpty(cadLine?.LayerId))
                            {
                                connectionInfo.LayerId = cadLine.LayerId;
                                break;
                            }
                        }
                    }

                    if (string.IsNullOrEmpty(connectionInfo.LayerId)) 
                        connectionInfo.LayerId = componentEntity.LayerId;
                }
            }

            // sammle die änderungen der Components
            foreach (var componentEntity in toMoveComponents)
            {
                // Only the Z of the insertion position changes.
                actions.Add(new ChangeComponentPositionAction(componentEntity.Handle, new Teigha.Geometry.Point3d(componentEntity.Position.X, componentEntity.Position.Y, z.InMeter)));
            }
        }

        /// <summary>
        /// A pipe whose ends now coincide is deleted, for example a riser from z=0 to z=2 with both
        /// ends moved to z=2. Every other changed pipe gets a change action with its new ends.
        /// </summary>
        private void DeleteNullPipesAndUpdate(HashSet<PipeEntity> changedPipes, List<EntityAction> actions)
        {
            foreach (var changedPipe in changedPipes)
            {
                if (changedPipe.StartPoint.IsEqual(changedPipe.EndPoint))
                {
                    actions.Add(new DeleteEntityAction(changedPipe.Handle));
                }
                else
                {
                    actions.Add(new ChangePipeEntityAction(changedPipe.Handle, changedPipe.StartPoint, changedPipe.EndPoint));
                }
            }
        }

        private void ReConnectPipeConnections(List<CadEntityConnectionInfo> connectionInfos, List<EntityAction> actions)
        {
            foreach (var connectionInfo in connectionInfos)
            {
                // Vertical ends that stayed fixed have nothing to reattach.
                if (!connectionInfo.MoveConnection)
                    continue;

                foreach (var entity in connectionInfo.ConnectedExternalEntities)
                {
                    if (entity is PipeEntity externalPipe)
                    {
                        // An external riser is stretched: whichever end equals the old point moves
                        // to the new point, with the start checked first. Example: a riser 2..5
                        // whose lower end met a selection moved from z=2 to z=0 becomes 0..5.
                        // Moved to z=5 instead, it collapses and is deleted.
                        if (externalPipe.IsVerticalPipe())
                        {
                            if (externalPipe.StartPoint.IsEqual(connectionInfo.OldPoint))
                            {
                                externalPipe.StartPoint = connectionInfo.NewPoint;
                            }
                            else if (externalPipe.EndPoint.IsEqual(connectionInfo.OldPoint))
                            {
                                externalPipe.EndPoint = connectionInfo.NewPoint;
                            }

                            if (externalPipe.StartPoint.IsEqual(externalPipe.EndPoint))
                            {
                                actions.Add(new DeleteEntityAction(externalPipe.Handle));
                            }
                            else
                            {
                                actions.Add(new ChangePipeEntityAction(externalPipe.Handle, externalPipe.StartPoint, externalPipe.EndPoint));
                            }
                        }
                        else
                        {
                            // Any other external pipe keeps its place and is joined by a new pipe
                            // from the old to the new point on the recorded layer. The new pipe is
                            // skipped when the points coincide or an equal one is already queued.
                            var pipeEntityAction = new AddPipeEntityAction(connectionInfo.OldPoint, connectionInfo.NewPoint, connectionInfo.LayerId, null);
                            if (!connectionInfo.OldPoint.IsEqual(connectionInfo.NewPoint) && !ExistsAddPipeEntityAction(actions, pipeEntityAction))
                                actions.Add(pipeEntityAction);
                        }
                    }
                    else
                    {
                        // External components and other non-pipe entities are bridged the same
                        // way.
                        var pipeEntityAction = new AddPipeEntityAction(connectionInfo.OldPoint, connectionInfo.NewPoint, connectionInfo.LayerId, null);
                        if (!connectionInfo.OldPoint.IsEqual(connectionInfo.NewPoint) && !ExistsAddPipeEntityAction(actions, pipeEntityAction))
                            actions.Add(pipeEntityAction);
                    }
                }
            }
        }

        /// <summary>
        /// Only queued add actions are compared, by same start, end and layer, so a bridge recorded
        /// from two connections at one point is added once. A pipe with swapped ends does not count
        /// as equal.
        /// </summary>
        private bool ExistsAddPipeEntityAction(List<EntityAction> actions, AddPipeEntityAction action)
        {
            return actions.OfType<AddPipeEntityAction>().Any(a => a.StartPoint.IsEqual(action.StartPoint) && a.EndPoint.IsEqual(action.EndPoint) && a.LayerId == action.LayerId);
        }
    }

    /// <summary>
    /// A per-connection record that the three passes share: it is filled while pipes and components
    /// move and read when reconnecting.
    /// </summary>
    internal class CadEntityConnectionInfo
    {
        public CadEntityConnectionInfo(Connection connection)
        {
            Connection = connection;
            // Partner handles are captured once, when the record is created.
            ConnectedEntityHandles = connection.ConnectedEntities.Select(c => c.Handle).ToArray();
        }

        public Connection Connection { get; }
        public bool MoveConnection { get; set; }
        public string[] ConnectedEntityHandles { get; }
        public Teigha.Geometry.Point3d OldPoint { get; set; }
        public Teigha.Geometry.Point3d NewPoint { get; set; }
        public string LayerId { get; set; }
        public bool IsConnectedOnlyWithExternalEntities { get; set; }
        public Entity[] ConnectedExternalEntities { get; set; }
    }
}
