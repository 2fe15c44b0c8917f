/*
 * Swaps symbol instances in a drawing for a different component, either by erasing and
 * reinserting, by rewriting the old block definition in place, or by changing only the stored
 * symbol id. GetUserInput or ReplaceEntitiesWithoutUserInput first fills a shared list of
 * candidates through CalculateMatchingEntitiesForExchange, which filters selected handles by
 * symbol id, line-insertion flag and pipe compatibility. ExecuteNonInteractive then walks that
 * list inside one logging block. The flags ChangeOnlySymbolId and UseOldXDataAndHandle choose the
 * mode, and CreateInfoMessages adds a warning per exchanged object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Exceptions;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Common.Views;
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.BauteilLibrary.Model;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Core.EntityModel.Options;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Core.EntityModel.Pipework.Layermodel;
using Talrovel.Core.Extensions;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.CadApi.VectorDrawProvider.DocumentHandling;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Hydraulic.Cad.SymbolLibrary;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;

namespace Talrovel.Studio.Hydraulic.Cad.Commands
{
    [CommandRegistration("ExchangeComponents")]
    public class ExchangeComponentsCommand : SymbolsCommand
    {
        private readonly IComponentRepository _bauteilRepository;
        private readonly IMessageCollection _messageCollection;
        /// <summary>
        /// Filled by CalculateMatchingEntitiesForExchange and read by ExecuteNonInteractive, so the
        /// calculation must run first or the loop has no list to walk; each calculation replaces
        /// the list rather than appending.
        /// </summary>
        private List<RohrnetzEntityAndRotation> _entitiesForExchange;

        public ExchangeComponentsCommand(IMessageCollection messageCollection, IComponentRepository bauteilRepository)
        {
            _messageCollection = messageCollection;
            _bauteilRepository = bauteilRepository;
        }

        /// <summary>
        /// When set, this angle is passed to the insert as a forced angle and overrides each old
        /// block's own rotation.
        /// </summary>
        public double? SourceRotation { get; set; }
        public bool UseOldXDataAndHandle { get; set; }
        public bool ChangeOnlySymbolId { get; set; }
        public bool CreateInfoMessages { get; set; }

        /// <summary>
        /// Pairs one entity to remove with the entity type that takes its place, plus the old
        /// block's RotationZ captured during matching; UseSmartErase drives both gap closing on
        /// erase and the smart handling on insert.
        /// </summary>
        private class RohrnetzEntityAndRotation
        {
            public RohrnetzEntity RohrnetzEntityToReplace { get; set; }

            public RohrnetzEntity RohrnetzEntityToInsert { get; set; }

            public double Rotation { get; set; }

            public bool UseSmartErase { get; set; } = true;
        }

        public override void ExecuteNonInteractive()
        {
            using (_messageCollection.CreateLoggingBlock("exchangecomponents"))
            {
                foreach (RohrnetzEntityAndRotation element in _entitiesForExchange)
                {
                    // In the two in-place modes the warning is raised before the change and points
                    // at the old handle, which those modes keep.
                    if (CreateInfoMessages)
                    {
                        if (ChangeOnlySymbolId || UseOldXDataAndHandle)
                        {
                            _messageCollection.Add(new InvalidDrawingObjectException(
                                                       DitaTextFactory.ZeichnungskonvertierungSymbolAusgetauscht(
                                                           element.RohrnetzEntityToReplace.LocalizedEntityTypeName,
                                                           element.RohrnetzEntityToInsert.LocalizedEntityTypeName),
                                                       element.RohrnetzEntityToReplace.Handle.ToString())
                                               {
                                                   CanDeleteDrawingObject = false
                                               }, MessageLevel.Warning);
                        }
                    }

                    // ChangeOnlySymbolId is tested first, so it wins when both flags are set.
                    if (ChangeOnlySymbolId)
                    {
                        RefreshSymbolId(element.RohrnetzEntityToReplace, SymbolToInsert);
                    }
                    else if (UseOldXDataAndHandle)
                    {
                        RefreshBlock(element.RohrnetzEntityToReplace, SymbolToInsert);
                    }
                    else
                    {
                        // Objects that are not block references are skipped silently in the full
                        // replacement mode.
                        var cadBlockToReplace = element.RohrnetzEntityToReplace.GetCadObject() as CadBlockReference;
                        if (cadBlockToReplace != null)
                        {
                            // Erasing comes before inserting; with UseSmartErase the erase is
                            // asked to close the pipe gaps left behind.
                            element.RohrnetzEntityToReplace.SmartErase(new SmartEraseOptions { SchliesseLeitungsLücken = element.UseSmartErase }, _bauteilRepository);

                            // The entity is built for the current drawing type so that it matches
                            // the document it goes into.
                            RohrnetzEntity newEntity =
                                BauteilLibrary.Instance.CreateEntity(SymbolToInsert, CadDocument.Drawing,
                                                                     ((CadDocument)CadDocument).EngineDocument.DrawingInfo.DrawingType) as
                                    RohrnetzEntity;

                            // The layer comes from the selected template entity, not from the
                            // erased object.
                            string layerToInsert = SelectedEntity.GetDefaultLayer();
                            // The new block goes to the old position with the old rotation; for
                            // example Rotation 90 and SourceRotation null give 90, while
                            // SourceRotation 45 gives 45.
                            SmartInsertSymbolEntitiyToPoint(newEntity, cadBlockToReplace.Position,
                                                            layerToInsert, element.Rotation, element.UseSmartErase,
                                                            SourceRotation);

                            if (CreateInfoMessages)
                            {
                                // The handle can be null when no entity was created or it has no
                                // CAD object; the warning is still added.
                                string usedHandle = newEntity
                                                        ?.GetCadObject()
                                                        ?.Handle.ToString();

                                _messageCollection.Add(new InvalidDrawingObjectException(
                                                           DitaTextFactory.ZeichnungskonvertierungSymbolAusgetauscht(
                                                               element.RohrnetzEntityToReplace.LocalizedEntityTypeName,
                                                               element.RohrnetzEntityToInsert.LocalizedEntityTypeName),
                                                           usedHandle)
                                                       { CanDeleteDrawingObject = false }, MessageLevel.Warning);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Keeps the old block reference, with its handle and extended data, and swaps only the
        /// geometry of the block definition it points to. Because the definition itself is emptied
        /// and refilled, every reference to that block name shows the new geometry.
        /// </summary>
        public void RefreshBlock(RohrnetzEntity oldEntityToRefresh, IComponent newBauteil)
        {
            // Works only on a VectorDraw document, since the block entities are copied with
            // VectorDraw calls.
            var vdDoc = (CadDocument as VectorDrawDocument).vdDocument;
            var cadBlockRef = oldEntityToRefresh.GetCadObject() as CadBlockReference;
            vdBlock blockToExchange =
                    vdDoc.Blocks.FindName(cadBlockRef.ReferencedBlockName);
            blockToExchange.Entities.RemoveAll();
            // This reference exists only to get the new component's block definition loaded; that
            // definition is removed again after copying.
            CadBlockReference cadBlockToInsert = BauteilLibrary.Instance.GetCadBlockReference(newBauteil, oldEntityToRefresh.Layer, CadDocument.Drawing, true);
            foreach (var bauteilEntity in vdDoc.Blocks.FindName(cadBlockToInsert.ReferencedBlockName).Entities)
            {
                // Each entity is cloned into the document so the copies belong to the old block
                // and survive removal of the temporary definition.
                var clone = ((vdPrimary)(vdFigure)bauteilEntity).Clone(vdDoc);
                blockToExchange.Entities.Add(clone);
            }

            CadBlock block = CadDocument.Drawing.Blocks[cadBlockToInsert.ReferencedBlockName];
            CadDocument.Drawing.Blocks.Remove(block);

            oldEntityToRefresh.SymbolId = SymbolToInsert.Id.ToString();
            oldEntityToRefresh.OriginalSymbolId = SymbolToInsert.Id.ToString();
            // Save writes the ids onto the CAD object; the following Update makes the drawing take
            // the change.
            oldEntityToRefresh.Save(oldEntityToRefresh.GetCadObject());

            CadDocument.Drawing.CadObjects.Update(oldEntityToRefresh.GetCadObject(), true);
        }

        /// <summary>
        /// Leaves geometry and SymbolId untouched and rewrites only OriginalSymbolId, which is the
        /// key used for matching.
        /// </summary>
        private void RefreshSymbolId(RohrnetzEntity oldEntityToRefresh, IComponent newBauteil)
        {
            oldEntityToRefresh.OriginalSymbolId = SymbolToInsert.Id.ToString();
            oldEntityToRefresh.Save(oldEntityToRefresh.GetCadObject());

            CadDocument.Drawing.CadObjects.Update(oldEntityToRefresh.GetCadObject(), true);
        }

        /// <summary>
        /// Asks for the template symbol if none is set, then for one sample of the type to replace,
        /// then for a crossing window; cancelling any prompt returns false. Every object in the
        /// window with the sample's OriginalSymbolId becomes a candidate, with smart erase and
        /// insert turned on.
        /// </summary>
        public override bool GetUserInput()
        {
            if (SymbolToInsert == null)
            {
                if (!GetUserInputWhenCalledAsCommand())
                    return false;
            }

            var entityToInsert = SelectedEntity as RohrnetzEntity;
            if (entityToInsert == null)
                return false;

            CadHandleCollection handlesToReplace = null;
            RohrnetzEntity entityToReplace = null;
            PickBoxSelectionResult selectionResult = CadDocument.UserActions.StartPickBoxSelection("Zu ersetzender Symboltyp ?");
            if (selectionResult == null)
                return false;
            var objHandle = selectionResult.SelectionHandle;
            entityToReplace = EntityRepository.GetEntity<RohrnetzEntity>(objHandle);

            if (entityToReplace == null)
                return false;

            handlesToReplace = CadDocument.UserActions.StartCrossingBoxSelection($"{entityToInsert.LocalizedEntityTypeName} -> {entityToReplace.LocalizedEntityTypeName}, Bereich für den Austausch, erste Ecke ?", "zweite Ecke");
            if (handlesToReplace == null || handlesToReplace.IsEmpty)
                return false;

            return CalculateMatchingEntitiesForExchange(handlesToReplace, entityToReplace.OriginalSymbolId,
                                                        entityToInsert, useSmartReplace: true);

        }

        /// <summary>
        /// Matching runs before SymbolToInsert and SelectedEntity are set, because matching uses
        /// only the passed entity; those two values are needed later by ExecuteNonInteractive.
        /// CreateInfoMessages and SourceRotation keep whatever values they already have.
        /// </summary>
        public void ReplaceEntitiesWithoutUserInput(CadHandleCollection handlesToReplace, string symbolIdToReplace, RohrnetzEntity entityToInsert, bool smartReplace, bool ignoreValidConnections, bool useOldXDataAndHandle, bool changeOnlySymbolId)
        {
            CalculateMatchingEntitiesForExchange(handlesToReplace, symbolIdToReplace, entityToInsert, smartReplace, ignoreValidConnections);
            
            SymbolToInsert = SymbolLibrary.BauteilLibrary.Instance.GetSymbol(new ComponentId(entityToInsert.OriginalSymbolId));
            SelectedEntity = entityToInsert;
            UseOldXDataAndHandle = useOldXDataAndHandle;
            ChangeOnlySymbolId = changeOnlySymbolId;
            ExecuteNonInteractive();
        }

        /// <summary>
        /// Returns true when at least one handle matched. An exception on one handle is logged as
        /// an error against that handle and the loop goes on with the next.
        /// </summary>
        private bool CalculateMatchingEntitiesForExchange
            (CadHandleCollection handlesToReplace, string symbolIdToReplace, RohrnetzEntity entityToInsert, bool useSmartReplace, bool ignoreValidConnections = false)
        {
            bool istInLeitungEindrehendTarget = entityToInsert.IstInLeitungEindrehend;
            _entitiesForExchange = new List<RohrnetzEntityAndRotation>();
            foreach (CadHandle handle in handlesToReplace)
            {
                try
                {
                    if (CheckHandleToReplace(handle, symbolIdToReplace, entityToInsert, ignoreValidConnections,
                            istInLeitungEindrehendTarget, out RohrnetzEntity entityToReplace, out double? rotation))
                        _entitiesForExchange.Add(new RohrnetzEntityAndRotation
                        {
                            RohrnetzEntityToReplace = entityToReplace,
                            RohrnetzEntityToInsert = entityToInsert,
                            Rotation = rotation.Value,
                            UseSmartErase = useSmartReplace
                        });
                }
                catch (Exception ex)
                {
                    _messageCollection.Add(new InvalidDrawingObjectException(
                                               DitaText.Create_Deprecated(
                                                   $"Unerwarteter Fehler beim automatischen Update des veralteten Bauteil-Symbols '{symbolIdToReplace}': {ex.Message}",
                                                   "FehlerBeiAutoReplaceVonSymbol"), handle), MessageLevel.Error);
                }
            }

            return _entitiesForExchange.Any();
        }

        /// <summary>
        /// Accepts a handle only if it is a pipework entity drawn as a block reference, has the
        /// wanted OriginalSymbolId and the same line-insertion flag as the target. If it has
        /// connected pipe segments and connections are checked, at least one connection of the new
        /// entity must accept at least one of those segments. An entity with no connected segments
        /// passes that check.
        /// </summary>
        private bool CheckHandleToReplace(CadHandle handleToReplace, string symbolIdToReplace, RohrnetzEntity entityToInsert, bool ignoreValidConnections, bool istInLeitungEindrehendTarget, out RohrnetzEntity entityToReplace, out double? entityToReplaceRotation)
        {
            entityToReplaceRotation = null;
            entityToReplace = EntityRepository.GetEntity<RohrnetzEntity>(handleToReplace);
            if (entityToReplace == null)
                return false;
            CadBlockReference cadBlockReference = entityToReplace.GetCadObject() as CadBlockReference;
            if (cadBlockReference == null)
                return false;

            // The rotation is captured before the id check, so it can be set even when false is
            // returned.
            entityToReplaceRotation = cadBlockReference.RotationZ;
            if (entityToReplace.OriginalSymbolId != symbolIdToReplace)
                return false;

            bool istInLeitungEindrehend = entityToReplace.IstInLeitungEindrehend;
            if (istInLeitungEindrehendTarget != istInLeitungEindrehend)
                return false;

            RohrsegmentEntity[] connectedRohrs = FindMatchingRohrsegmentEntitiesOnConnections(entityToReplace).ToArray();
            if (!ignoreValidConnections && connectedRohrs.Any())
            {
                bool noSegmentConnects = true;
                foreach (var connection in entityToInsert.Connections)
                {
                    foreach (var connectedRohr in connectedRohrs)
                    {
                        if (connection.CanConnectToRohr(connectedRohr))
                            noSegmentConnects = false;
                    }
                }

                if (noSegmentConnects)
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Translates each logical layer name a connection accepts into its CAD layer id through
        /// LogicalLayers.
        /// </summary>
        private IEnumerable<string> GetLayerNamesFromConnection(CadEntityConnection connection)
        {
            var layerNames = new List<string>();
            foreach (string anschliessbarLayer in connection.AnschliessbareLayer)
            {
                layerNames.Add(LogicalLayers.Instance[anschliessbarLayer].CadLayerID);
            }
            return layerNames;
        }

        /// <summary>
        /// Collects the pipe segments attached to connected connections, adding each segment once
        /// by handle and only if the connection accepts it.
        /// </summary>
        private IEnumerable<RohrsegmentEntity> FindMatchingRohrsegmentEntitiesOnConnections(RohrnetzEntity rohrnetzEntity)
        {
            var connectedRohrs = new List<RohrsegmentEntity>();
            foreach (var connection in rohrnetzEntity.Connections.Where(connection => connection.IsConnected()))
            {
                foreach (var connectedRohr in connection.GetConnectedRohre())
                {
                    if (!connectedRohrs.Any(m => m.Handle == connectedRohr.Handle))
                        if (connection.CanConnectToRohr(connectedRohr))
                            connectedRohrs.Add(connectedRohr);
                }
            }

            return connectedRohrs.Distinct();
        }
    }
}
