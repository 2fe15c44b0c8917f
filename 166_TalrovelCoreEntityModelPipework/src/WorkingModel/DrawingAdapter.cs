/*
 * Converts drawing entities into a linked working model and applies working-model actions back to
 * the drawing. CreateWorkingEntities builds one Entity for every RohrnetzBaseEntity in the
 * repository. It then links each connection to the neighbour entities found by
 * ConnectionNeighborFinderService. Only the selected entities are returned, but their links can
 * still reach unselected ones. IntegrateActions applies actions in order through handlers that the
 * constructor registers, keyed by exact action type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Core.EntityModel.Pipework.RohrnetzOptimierung.ConnectionNeighborFinder;
using Talrovel.Core.EntityModel.Pipework.WorkingModel.Actions;

namespace Talrovel.Core.EntityModel.Pipework.WorkingModel;

public class DrawingAdapter
{
    private readonly IDrawing _drawing;

    // Key: action type
    // Value: action to integrate
    private Dictionary<Type, Action<EntityAction>> _handlers;

    public DrawingAdapter(IDrawing drawing)
    {
        _drawing = drawing;
        // Handlers are built once here, so IntegrateActions can be called at any time after
        // construction.
        CreateHandlers();
    }

    private void CreateHandlers()
    {
        // Lookup is by exact runtime type. A plain EntityAction is a no-op, and an action subtype
        // without an entry makes the dictionary indexer throw KeyNotFoundException.
        _handlers = new Dictionary<Type, Action<EntityAction>>
        {
            { typeof(EntityAction), action => { } },
            { typeof(AddPipeEntityAction), action =>
                {
                    var addAction = (AddPipeEntityAction)action;
                    var symbol = new RohrsegmentSymbol(addAction.StartPoint, addAction.EndPoint, addAction.LayerId);
                    // The new segment is flagged as automatically placed and given the drawing
                    // before its CAD object is added.
                    symbol.DataEntity.IstAutomatischEingebaut = true;
                    symbol.DataEntity.Drawing = _drawing;
                    _drawing.CadObjects.Add(symbol.CadObject, true);
                }
            },
            { typeof(DeleteEntityAction), action =>
                {
                    var deleteAction = (DeleteEntityAction)action;
                    _drawing.CadObjects.Erase((CadHandle)deleteAction.Handle);
                }
            },
            { typeof(ChangePipeEntityAction), action =>
                {
                    var changeAction = (ChangePipeEntityAction)action;
                    // The handle must name a CadLine; otherwise line is null and the assignment
                    // below throws.
                    var line = _drawing.CadObjects.GetCadObject((CadHandle)changeAction.Handle) as CadLine;
                    line.StartPoint = changeAction.StartPoint;
                    line.EndPoint = changeAction.EndPoint;
                    _drawing.CadObjects.Update(line, true);
                }
            },
            { typeof(ChangeComponentPositionAction), action =>
                {
                    var changeAction = (ChangeComponentPositionAction)action;
                    // The handle must name a CadBlockReference, for the same reason as the line
                    // handler.
                    var cadBlockReference = _drawing.CadObjects.GetCadObject((CadHandle)changeAction.Handle) as CadBlockReference;
                    cadBlockReference.Position = changeAction.Position;
                    _drawing.CadObjects.Update(cadBlockReference, true);
                }
            }
        };
    }

    public IEnumerable<Entity> CreateWorkingEntities(IEnumerable<RohrnetzBaseEntity> selectedRohrnetzBaseEntities)
    {
        // All pipe-network entities are loaded, not just the selection, so neighbour links can
        // resolve to any of them.
        var allRohrnetzEntities = _drawing.GetEntityRepository().GetEntities().OfType<RohrnetzBaseEntity>().ToArray();
        // ToDictionary throws ArgumentException if two entities share a handle string.
        var rohrnetzEntitiesByHandle = allRohrnetzEntities.ToDictionary(e => e.Handle.ToString());

        var connectionNeighborFinder = new ConnectionNeighborFinderService(allRohrnetzEntities);
        // Neighbours are computed once for all entities, with a tolerance of 0.001, before any
        // connection is linked.
        connectionNeighborFinder.CalculateAllNeighbors(0.001, false);

        var entities = new Dictionary<string, Entity>();
        // All entities are created first so that the second pass can resolve any neighbour by
        // handle.
        foreach (var rohrnetzEntity in rohrnetzEntitiesByHandle.Values)
        {
            var entity = CreateEntity(rohrnetzEntity);
            entities.Add(entity.Handle, entity);
        }

        foreach (var entity in entities.Values)
        {
            var rohrnetzEntity = rohrnetzEntitiesByHandle[entity.Handle];
            foreach (var connection in entity.Connections)
            {
                // Found by a linear scan over the finder's results. An entity without results
                // keeps null ConnectedEntities on all its connections.
                var entityWithKdConnections = connectionNeighborFinder.EntitiesWithKdConnections
                    .FirstOrDefault(e => e.RohrnetzBaseEntity.Handle == rohrnetzEntity.Handle);
                if (entityWithKdConnections == null)
                {
                    continue;
                }

                // Working and finder connections are matched by Id. For pipes these are the Ids 1
                // and 2 that PipeEntity assigns.
                var kdConnectionWithNeighbors = entityWithKdConnections.KdConnectionWithNeighbors
                    .FirstOrDefault(k => k.KdConnection.CadEntityConnection.Id == connection.Id);
                if (kdConnectionWithNeighbors == null)
                {
                    continue;
                }

                var neighbors = kdConnectionWithNeighbors.Neighbors.Select(n => n.CadEntityConnection.ParentEntity).ToArray();
                // Every neighbour handle must be a key of entities, or the indexer throws
                // KeyNotFoundException.
                connection.ConnectedEntities = neighbors.Select(e => entities[e.Handle.ToString()]).ToArray();
            }
        }

        var selectedHandles = selectedRohrnetzBaseEntities.Select(e => e.Handle.ToString()).ToHashSet();
        // Deferred Where: the selection filter is applied each time the result is enumerated.
        return entities.Values.Where(e => selectedHandles.Contains(e.Handle));
    }

    /// <summary>
    /// A RohrsegmentEntity becomes a PipeEntity, whose own constructor creates its two end
    /// connections. Any other RohrnetzEntity becomes a ComponentEntity with one Connection per CAD
    /// connection. Anything else throws.
    /// </summary>
    private static Entity CreateEntity(RohrnetzBaseEntity rohrnetzBaseEntity)
    {
        List<Connection> CreateConnections(CadEntityConnection[] cadEntityConnections)
        {
            var connections = new List<Connection>();
            foreach (var cadEntityConnection in cadEntityConnections)
            {
                // ConnectedEntities stays null here; CreateWorkingEntities fills it in afterwards.
                var connection = new Connection
                {
                    Position = cadEntityConnection.VerbindungsPunkt,
                    Id = cadEntityConnection.Id,
                    LayerId = cadEntityConnection.LayerID,
                    ConnectedEntities = null
                };
                connections.Add(connection);
            }

            return connections;
        }

        Entity entity;
        if (rohrnetzBaseEntity is RohrsegmentEntity rohrsegmentEntity)
        {
            var line = rohrsegmentEntity.GetCadObject() as CadLine;
            entity = new PipeEntity(rohrsegmentEntity.Handle.ToString(), line.LayerID, line.StartPoint, line.EndPoint);
        }
        else if (rohrnetzBaseEntity is RohrnetzEntity rohrnetzEntity)
        {
            var cadBlockReference = rohrnetzEntity.GetCadObject() as CadBlockReference;
            entity = new ComponentEntity(rohrnetzEntity.Handle.ToString(), cadBlockReference.LayerID, cadBlockReference.Position, CreateConnections(rohrnetzEntity.Connections).ToArray());
        }
        else
        {
            throw new InvalidOperationException($"Interner Fehler im {typeof(DrawingAdapter).FullName}");
        }

        return entity;
    }

    public void IntegrateActions(IEnumerable<EntityAction> actions)
    {
        foreach (var action in actions)
        {
            // Actions run in the order given, and a failing handler stops the remaining ones.
            var handler = _handlers[action.GetType()];
            handler(action);
        }
    }
}
