/*
 * Replaces the geometry of the symbol blocks used by pipework entities with the current symbol
 * library blocks. A first pass collects each entity whose symbol id is valid, is found in the
 * library and is drawn as a block reference. The distinct components are then loaded as library
 * block references. Each collected entity's block reference gets fresh entity XData, and each old
 * block definition is emptied and refilled with clones of its replacement. The loaded library
 * block definitions are removed again at the end.
 */
using Talrovel.Common.Exceptions;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.BauteilLibrary.Model;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Core.EntityModel.Heating.Heizflaechen;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Core.EntityModel.Services;
using Talrovel.Messages.Services;
using Talrovel.Studio.CadApi.VectorDrawProvider.DocumentHandling;
using Talrovel.Studio.Engine.CommandModel;
using System;
using System.Collections.Generic;
using System.Linq;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;

namespace Talrovel.Studio.Hydraulic.Cad.Commands.Hidden
{
    /// <summary>
    /// Command for repairing blocks of all symbol entities
    /// </summary>
    [CommandRegistration("ReplaceAllBlocks", Hidden = true)]
    class ReplaceAllBlocks : ReplaceBlocksCommand
    {
        /// <summary>
        /// When true, no warnings are added for missing symbols or updated blocks;
        /// RefreshDrawingsCommand runs this command with it set.
        /// </summary>
        public bool SilentMode { get; set; }

        /// <summary>
        /// Record made per entity in the collection pass. ExistingReferenceBlockName is the key for
        /// grouping when block definitions are rewritten, and DisplayName and the entity's handle
        /// feed the warning.
        /// </summary>
        internal class RohrnetzEntityInfo
        {
            public RohrnetzEntity RohrnetzEntity { get; set; }
            public String ExistingReferenceBlockName { get; set; }
            public IComponent Bauteil { get; set; }
            public CadBlockReference CadBlockReference { get; set; }
            public string DisplayName { get; set; }
        }
        public ReplaceAllBlocks(IMessageCollection messageCollection) : base(messageCollection)
        {
            SilentMode = false;
        }

        public override bool GetUserInput()
        {
            return true; // Replace all blocks that can be found. Always execute.
        }

        public override void ExecuteNonInteractive()
        {
            var vdDoc = (CadDocument as VectorDrawDocument)?.vdDocument;
            // Only VectorDraw documents are handled; any other document returns without change.
            if (vdDoc is null) { return; }

            using var loggingBlock = MessageCollection.CreateLoggingBlock(nameof(ReplaceAllBlocks), false);
            //alle Symbol-Rohrnetzobjkete holen
            var rohrnetzEntities = EntityRepository.TryGetEntities().entities.OfType<RohrnetzEntity>().ToArray();
            var existingComponents = new List<RohrnetzEntityInfo>();
            var referencedBlocks = new List<IComponent>();
            //auf Vorhandensein prüfen
            foreach (var rohrnetzEntity in rohrnetzEntities)
            {
                //VDraw-Objekt holen
                if (rohrnetzEntity is HeizkoerperEntity heizkoerper && heizkoerper.GraphischerTyp != null)
                    continue;

                // OriginalSymbolId takes precedence, and SymbolId is used only when it is null.
                var symbolId = rohrnetzEntity.OriginalSymbolId ?? rohrnetzEntity.SymbolId;
                if (!IsValidSymbolId(symbolId))
                    continue;

                var component =
                    SymbolLibrary.BauteilLibrary.Instance.TryGetSymbol(new ComponentId(symbolId));
                if (component is null)
                {
                    if (!SilentMode)
                    {
                        MessageCollection.Add(new InvalidDrawingObjectException(DitaTextFactory.KeinBauteilInSymbolbibliothek(symbolId), symbolId), MessageLevel.Warning);
                    }
                    continue;
                }
                // Entities without a CAD object, or whose CAD object is not a block reference, are
                // skipped without a message.
                var rohrnetzCadObj = rohrnetzEntity.GetCadObject();
                if (rohrnetzCadObj == null)
                {
                    continue;
                }
                var rohrnetzBlockRef = rohrnetzCadObj as CadBlockReference;
                if (rohrnetzBlockRef == null)
                {
                    continue;
                }
                // Components are kept unique by Id. Each library block is loaded once even when
                // many entities share it, and the later dictionary Add meets no duplicate key.
                if (!referencedBlocks.Select(b => b.Id).Contains(component.Id))
                    referencedBlocks.Add(component);
                var rohrnetzEntityInfo = new RohrnetzEntityInfo()
                { RohrnetzEntity = rohrnetzEntity, Bauteil = component, ExistingReferenceBlockName = rohrnetzBlockRef.ReferencedBlockName, CadBlockReference = rohrnetzBlockRef, DisplayName = rohrnetzEntity.LocalizedEntityTypeName };
                existingComponents.Add(rohrnetzEntityInfo);
            }
            var cadBlockReferences = new Dictionary<ComponentId, CadBlockReference>();
            foreach (var refBlock in referencedBlocks)
            {
                try
                {
                    // A component whose block reference cannot be created is skipped, so its
                    // entities keep both their old data and their old block geometry.
                    var cadBlockReference = SymbolLibrary.BauteilLibrary.Instance.GetCadBlockReference(
                        refBlock,
                        "0",
                        CadDocument.Drawing,
                        true);
                    cadBlockReferences.Add(refBlock.Id, cadBlockReference);
                }
                catch (Exception)
                {
                    continue;
                }
            }
            // One library block reference is shared by all entities of a component. Each entity
            // saves into it and copies its XData right away, before the next entity saves into it.
            foreach (var component in existingComponents)
            {
                //bei Bedarf Rohrnetzobjekt neu anlegen
                var newRohrnetzEntity = SymbolLibrary.BauteilLibrary.Instance.CreateEntity(
                    component.Bauteil,
                    CadDocument.Drawing, CadDocument.Drawing.DrawingInfo.DrawingType
                    );
                if (newRohrnetzEntity != null && cadBlockReferences.TryGetValue(component.Bauteil.Id, out var componentBlk))
                {
                    newRohrnetzEntity.Save(componentBlk);

                    //Segmentblock XData zum Symbolblock hinzufügen
                    component.CadBlockReference.AssignXData(componentBlk, CadGraphicObject.XDataId);

                    CadDocument.Drawing.CadObjects.Update(component.CadBlockReference, true);
                }
            }
            // Grouping by the old block name rewrites each block definition once, however many
            // inserts reference it.
            foreach (var rohrnetzEntityInfos in existingComponents.GroupBy(e => e.ExistingReferenceBlockName))
            {
                var oldBlockName = rohrnetzEntityInfos.Key;
                var originalBlk = vdDoc.Blocks.FindName(oldBlockName);
                var first = rohrnetzEntityInfos.FirstOrDefault();
                if (first != null)
                {
                    if (!SilentMode)
                        MessageCollection.Add(new InvalidDrawingObjectException(DitaTextFactory.ZeichnungskonvertierungSymbolAktualisiert(first.DisplayName), first.RohrnetzEntity?.Handle.ToString()) { CanDeleteDrawingObject = false }, MessageLevel.Warning);

                    vdBlock replacingVDBlock = null;
                    // The replacement comes from the first entity's component. A group that shares
                    // one old block name still gets that component's geometry for all its
                    // entities.
                    if (cadBlockReferences.TryGetValue(first.Bauteil.Id, out var replacingCadBlock))
                        replacingVDBlock = vdDoc.Blocks.FindName(replacingCadBlock.ReferencedBlockName);

                    if (replacingVDBlock != null)
                    {
                        // The old definition keeps its name and is refilled with clones, so every
                        // insert that references it shows the library geometry without being
                        // pointed at another block.
                        originalBlk.Entities.RemoveAll();
                        //replace referenced block
                        foreach (var entity in replacingVDBlock.Entities)
                        {
                            var cloned = ((vdPrimary) entity).Clone(vdDoc);
                            originalBlk.Entities.Add(cloned);
                        }
                    }
                }
            }
            
            // Once the entity data and the geometry are copied, the block definitions loaded from
            // the library are removed from the drawing again.
            foreach (var blk in cadBlockReferences.Values)
            {
                var blockDef = this.CadDocument.Drawing.Blocks[blk.ReferencedBlockName];
                this.CadDocument.Drawing.Blocks.Remove(blockDef);
            }
        }
        /// <summary>
        /// Overridable filter for symbol ids; by default it rejects null, empty and whitespace-only
        /// ids.
        /// </summary>
        protected virtual bool IsValidSymbolId(string symbolId)
        {
            return !string.IsNullOrWhiteSpace(symbolId);
        }
    }
}
