/*
 * Replaces all symbols of one type inside a user-chosen area with another component.
 * TryGetUserInput needs both the component and a selected entity, which serves as the template.
 * The user then picks a sample of the symbol type to replace and drags a crossing box. Each symbol
 * in the box qualifies if it has the sample's OriginalSymbolId and the same IstInLeitungEindrehend
 * value as the template. When it has matching connected pipes, at least one template connection
 * must be able to connect to one of them. ExecuteNonInteractive then erases each qualifying symbol
 * and inserts a new entity at its position and rotation.
 */
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Options;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Core.EntityModel.Pipework.Layermodel;
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.BauteilLibrary.Repositories;

namespace Talrovel.Core.EntityModel.Pipework.Services.Components
{
    public class ExchangeComponentsService : ComponentService
    {
        public IEnumerable<RohrnetzEntityAndRotation> TryGetUserInput(ICadEditor editor, IComponent symbolToInsert, RohrnetzEntity selectedEntity)
        {
            if (symbolToInsert == null)
                return null;

            var entity = selectedEntity;

            if (entity == null)
                return null;

            CadHandleCollection selection = null;
            RohrnetzEntity entityToReplace = null;

            var drawing = editor.Drawing;

            // The picked symbol only defines which OriginalSymbolId is to be replaced.
            var handle = editor.UserActions.StartPickBoxSelection("Zu ersetzender Symboltyp ?");
            if (handle == null)
                return null;

            var check = handle.SelectionHandle;
            var entityRepository = drawing.GetEntityRepository();
            entityToReplace = entityRepository.GetEntity<RohrnetzEntity>(check);
            if (entityToReplace == null)
                return null;

            // An empty area selection ends the command with null just like a cancelled pick.
            selection = editor.UserActions.StartCrossingBoxSelection($"{entity.LocalizedEntityTypeName} -> {entityToReplace.LocalizedEntityTypeName}, Bereich für den Austausch, erste Ecke ?", "zweite Ecke");
            if (selection == null || selection.IsEmpty)
                return null;

            // Smart replace is switched on and connection checks are kept, so replacements close
            // pipe gaps and must fit the existing pipes.
            return CalculateMatchingEntitiesForExchange(entityRepository, selection, entityToReplace.OriginalSymbolId, entity, true, false);
        }

        public void ExecuteNonInteractive(ICadEditor editor, GewerkId gewerkId, IComponent componentToInsert, string layerToInsert, IEnumerable<RohrnetzEntityAndRotation> entitiesForExchange, bool dinMode, double? sourceRotation)
        {
            foreach (var rohrnetzEntityAndRotation in entitiesForExchange)
            {
                var drawing = editor.Drawing;
                // Only symbols drawn as block references are exchanged, since their position and
                // rotation are needed.
                var existingSymbol = rohrnetzEntityAndRotation.RohrnetzEntityToReplace.GetCadObject() as CadBlockReference;
                if (existingSymbol == null)
                    continue;

                var bauteil = componentToInsert;
                var entityToInsert = BauteilLibrary.Instance.CreateEntity(bauteil, drawing, drawing.DrawingInfo.DrawingType, dinMode) as RohrnetzEntity;
                if (entityToInsert == null)
                    continue;

                // A missing logical layer skips the symbol before anything is erased, so the old
                // symbol stays.
                var logicalLayer = LogicalLayers.Instance.TryGetLogicalLayerByCadLayerId(layerToInsert);
                if (logicalLayer == null)
                    continue;

                // The old symbol is erased first; gap closing follows UseSmartErase.
                rohrnetzEntityAndRotation.RohrnetzEntityToReplace.SmartErase(new SmartEraseOptions { SchliesseLeitungsLücken = rohrnetzEntityAndRotation.UseSmartErase }, ComponentRepository.DefaultInstance);

                // The new symbol goes to the old position with the stored rotation; a
                // sourceRotation with a value overrides it, and no line is passed, so no 90-degree
                // alignment happens.
                SmartInsertSymbolEntitiyToPoint(editor, gewerkId, componentToInsert, entityToInsert, existingSymbol.Position, logicalLayer, rohrnetzEntityAndRotation.Rotation, rohrnetzEntityAndRotation.UseSmartErase, sourceRotation, null, dinMode);
            }
        }

        private List<RohrnetzEntityAndRotation> CalculateMatchingEntitiesForExchange(ICadEntityRepository entityRepository, CadHandleCollection handlesToReplace, string symbolIdToReplace, RohrnetzEntity entityToInsert, bool useSmartReplace, bool ignoreValidConnections)
        {
            var istInLeitungEindrehendTarget = entityToInsert.IstInLeitungEindrehend;

            var rohrnetzEntityAndRotations = new List<RohrnetzEntityAndRotation>();

            // Any exception from one handle is swallowed, so that handle is left out and the rest
            // of the selection is still checked.
            foreach (CadHandle handle in handlesToReplace)
            {
                try
                {
                    RohrnetzEntity entityToReplace;
                    double? entityToReplaceRotation;
                    if (CheckHandleToReplace(entityRepository, handle, symbolIdToReplace, entityToInsert, ignoreValidConnections, istInLeitungEindrehendTarget, out entityToReplace, out entityToReplaceRotation))
                    {
                        // Rotation always has a value here, because CheckHandleToReplace sets it
                        // before it can return true.
                        rohrnetzEntityAndRotations.Add(new RohrnetzEntityAndRotation
                        {
                            RohrnetzEntityToReplace = entityToReplace,
                            RohrnetzEntityToInsert = entityToInsert,
                            Rotation = entityToReplaceRotation.Value,
                            UseSmartErase = useSmartReplace
                        });
                    }
                }
                catch (Exception)
                {

                }

            }
            return rohrnetzEntityAndRotations;
        }
        /// <summary>
        /// checks, ob für einen Austausch in Frage kommt
        /// </summary>
        private bool CheckHandleToReplace(ICadEntityRepository entityRepository, CadHandle handleToReplace, string symbolIdToReplace, RohrnetzEntity entityToInsert, bool ignoreValidConnections, bool istInLeitungEindrehendTarget, out RohrnetzEntity entityToReplace, out double? entityToReplaceRotation)
        {
            // The rotation stays null for handles that are not block-reference entities, and those
            // return false.
            entityToReplaceRotation = null;

            entityToReplace = entityRepository.GetEntity<RohrnetzEntity>(handleToReplace);
            if (entityToReplace == null)
                return false;

            var blockReference = entityToReplace.GetCadObject() as CadBlockReference;
            if (blockReference == null)
                return false;

            entityToReplaceRotation = blockReference.RotationZ;

            // The rotation is read before the type check, so it is set even for rejected symbols.
            if (entityToReplace.OriginalSymbolId != symbolIdToReplace)
                return false;

            var isInLeitungEindrehend = entityToReplace.IstInLeitungEindrehend;

            if (istInLeitungEindrehendTarget != isInLeitungEindrehend)
                return false;

            var parallelRohre = FindMatchingRohrsegmentEntitiesOnConnections(entityToReplace).ToArray();

            // A symbol without matching connected pipes skips the connection check and always
            // qualifies.
            if (!ignoreValidConnections && parallelRohre.Any())
            {
                bool matches = false;
                foreach (var cadEntityConnection in entityToInsert.Connections)
                {
                    foreach (var rohrsegmentEntity in parallelRohre)
                    {
                        // A single connection of the new entity that fits any of the connected
                        // pipes is enough.
                        if (cadEntityConnection.CanConnectToRohr(rohrsegmentEntity))
                        {
                            matches = true;
                            break;
                        }
                    }
                }
                if (!matches)
                    return false;
            }
            return true;
        }

        private IEnumerable<RohrsegmentEntity> FindMatchingRohrsegmentEntitiesOnConnections(RohrnetzEntity rohrnetzEntity)
        {
            var resultRohre = new List<RohrsegmentEntity>();

            var connections = rohrnetzEntity.Connections.Where(connection => connection.IsConnected(false));
            foreach (var cadEntityConnection in connections)
            {
                var connectedRohre = cadEntityConnection.GetConnectedRohre();
                foreach (var connectedRohr in connectedRohre)
                {
                    // Pipes reached through several connections are taken once, by handle.
                    if (resultRohre.Any(m => m.Handle == connectedRohr.Handle))
                        continue; // Es darf keine Doppelten geben

                    var canConnect = cadEntityConnection.CanConnectToRohr(connectedRohr);
                    if (canConnect)
                    {
                        resultRohre.Add(connectedRohr);
                    }
                }
            }

            return resultRohre.Distinct();
        }
    }
}
