/*
 * Refreshes the geometry of every block definition used by a pipe-network component so that it
 * matches the current symbol library. The block names that existing references point to stay the
 * same. For each component, the library builds a fresh block in the drawing, that block's figures
 * are copied into the component's existing block, and the fresh block is then removed. Runs only
 * on a VectorDraw document. Components whose symbol is not found are reported as warnings and left
 * unchanged.
 */
using Talrovel.Core.BauteilLibrary.Model;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Messages.Contracts;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.EntityModel.Commands;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Professional.vdObjects;

using Talrovel.Studio.Hydraulic.Cad.SymbolLibrary;


namespace Talrovel.Studio.Hydraulic.Cad.Commands.Hidden
{
    using Common.Exceptions;
    using Common.UiServices.Messages;
    using Studio.CadApi.VectorDrawProvider.DocumentHandling;
    using System.Linq;

    [CommandRegistration("UpdateAllBlocks", Hidden = true)]
    internal class UpdateAllBlocks : CadEntityCommand
    {
        protected readonly IMessageCollection MessageCollection;
        public UpdateAllBlocks(IMessageCollection messageCollection)
        {
            MessageCollection = messageCollection;
        }

        public override void ExecuteNonInteractive()
        {
            
            VectorDrawDocument drawing = CadDocument as VectorDrawDocument;
            if (drawing != null)
            {
                using (MessageCollection.CreateLoggingBlock(nameof(UpdateAllBlocks), false))
                {
                    vdDocument doc = drawing.vdDocument;


                    // The entities are collected into an array first, so the loop works on a fixed
                    // snapshot while blocks are changed.
                    var rohrnetzEntities = EntityRepository.GetEntities().OfType<Core.EntityModel.Pipework.Entities.RohrnetzEntity>().ToArray();
                    BauteilLibrary.Instance.DinMode = false;

                    foreach (var rohrnetzEntity in rohrnetzEntities)
                    {
                        var blockRefEntity = rohrnetzEntity.GetCadObject() as CadBlockReference;
                        if (blockRefEntity == null)
                        {
                            continue;
                        }

                        // The library mode is chosen per component from its current block name, so
                        // a block whose name contains schemaDIN is rebuilt from the DIN variant of
                        // the symbol.
                        BauteilLibrary.Instance.DinMode = blockRefEntity.ReferencedBlockName.Contains("schemaDIN");
                        // Falls back to OriginalSymbolId when SymbolId is not in the library; the
                        // warning below still names SymbolId.
                        var bauteil = BauteilLibrary.Instance.TryGetSymbol(new ComponentId(rohrnetzEntity.SymbolId)) ??
                                      BauteilLibrary.Instance.TryGetSymbol(new ComponentId(rohrnetzEntity.OriginalSymbolId));
                        if (bauteil == null)
                        {
                            MessageCollection.Add(
                                new InvalidDrawingObjectException(
                                    Messages.Services.DitaTextFactory.KeinBauteilInSymbolbibliothek(rohrnetzEntity.SymbolId),
                                    rohrnetzEntity.SymbolId), MessageLevel.Warning);
                            continue;
                        }
                        var cadBlock = BauteilLibrary.Instance.GetCadBlock(bauteil,blockRefEntity.LayerID, CadDocument.Drawing, out string name, true);
                        // The fresh block and the component's current block are both looked up by
                        // name in the vdDocument block table.
                        var prevBlock = doc.Blocks.FindName(cadBlock.Name);
                        
                        // Es wird der alte Block geholt 
                        vdBlock symbolBlock = doc.Blocks.FindName(blockRefEntity.ReferencedBlockName);
                        // Der alte wird gelöscht 
                        symbolBlock.Entities.RemoveAll();
                        // Und der neue dort wieder eingefügt 
                        foreach (var figure in prevBlock.Entities)
                        {
                            // Figures are cloned into the document rather than moved, because the
                            // fresh block they belong to is removed below.
                            vdPrimary clonedfigure = ((vdFigure)figure).Clone(doc);
                            symbolBlock.Entities.Add(clonedfigure);
                        }
                        // Neuer Block wird rausgelöscht
                        var cadBlock1 = CadDocument.Drawing.Blocks[cadBlock.Name];
                        CadDocument.Drawing.Blocks.Remove(cadBlock1);


                    }
                }
            }
        }

      
    }

}
