/*
 * Replaces pipe network symbols of three bypass connection types with plain lines. Execute picks
 * every RohrnetzEntity whose SymbolId is a key of the line table. With redraw and actions
 * disabled, it hands each one to ExplodeRohrnetzEntity. That method erases the entity and inserts
 * a reference to a temporary block holding the table's lines, at the old symbol's position and
 * transform. It then explodes that reference so that only the lines remain. Each temporary block
 * is built on first use for its symbol id and reused, and ClearTempBlocks deletes them once all
 * entities are done.
 */
using System.Collections.Generic;
using System.Linq;

using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.CodeSections;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Pipework.Entities;

using Teigha.Geometry;

namespace Talrovel.Core.EntityModel.Pipework.RohrnetzOptimierung.Rules
{
   public class ExplodeObsoleteBauteileRegel
   {
      private const string S_ANBINDUNGUMGEHUNG90 = "ANBINDUNGUMGEHUNG90";
      private const string S_ANBINDUNGUMGEHUNG_LINKS = "ANBINDUNGUMGEHUNG_LINKS";
      private const string S_ANBINDUNGUMGEHUNG_RECHTS = "ANBINDUNGUMGEHUNG_RECHTS";
      /// <summary>
      /// Lines drawn in place of each symbol, in block-local coordinates; every entry starts with
      /// the segment from (-0.1,0) to (0.1,0) on layer DEND_SW.
      /// </summary>
      private readonly Dictionary<string, CadLine[]> _symbolPipeDefinitions;

      private readonly IDrawing _cadDocument;
      /// <summary>
      /// Appended to a symbol id to name its temporary block, e.g. ANBINDUNGUMGEHUNG90 becomes
      /// ANBINDUNGUMGEHUNG90$temp.
      /// </summary>
      private readonly string tempBlockPostFix = "$temp";

      public ExplodeObsoleteBauteileRegel(IDrawing cadDocument)
      {
         _cadDocument = cadDocument;
         _symbolPipeDefinitions = new Dictionary<string, CadLine[]>();
         _symbolPipeDefinitions.Add(S_ANBINDUNGUMGEHUNG_LINKS, new CadLine[]
         {
            new CadLine(new Point3d(-.1, 0, 0), new Point3d(.1, 0, 0)){LayerID = "DEND_SW"},
            new CadLine(new Point3d(0, .05, 0),new Point3d(-.05, 0, 0)){LayerID = "DEND_LT"},
            new CadLine(new Point3d(0,.1, 0), new Point3d(0, .05, 0)){LayerID = "DEND_LT"}
         });
         _symbolPipeDefinitions.Add(S_ANBINDUNGUMGEHUNG_RECHTS, new CadLine[]
        {
            new CadLine(new Point3d(-.1, 0, 0), new Point3d(.1, 0, 0)){LayerID = "DEND_SW"},
            new CadLine(new Point3d(-.05, 0, 0),new Point3d(0, -.05, 0)){LayerID = "DEND_LT"},
            new CadLine(new Point3d(0,-.05, 0), new Point3d(0, -.1, 0)){LayerID = "DEND_LT"}
        });

         _symbolPipeDefinitions.Add(S_ANBINDUNGUMGEHUNG90, new CadLine[]
        {
            new CadLine(new Point3d(-.1, 0, 0), new Point3d(.1, 0, 0)){LayerID = "DEND_SW"},
            new CadLine(new Point3d(0, 0, 0),new Point3d(0, .1, 0)){LayerID = "DEND_LT"}
        });


      }

      public void Execute()
      {
         HashSet<string> pipeIds = new HashSet<string>(_symbolPipeDefinitions.Keys);

         var rohrnetzEntitiies = _cadDocument.GetEntityRepository().GetEntities(searchedBox: null).OfType<RohrnetzEntity>();

         using (new DisableRedrawAndActionsSection(_cadDocument))
         {
            foreach (var rohrnetzEntitiy in rohrnetzEntitiies)
            {
               if (pipeIds.Contains(rohrnetzEntitiy.SymbolId))
               {
                  this.ExplodeRohrnetzEntity(rohrnetzEntitiy);
               }
            }

            // Runs only after the loop, because every replacement for one symbol id shares the
            // same temporary block.
            this.ClearTempBlocks();
         }
         
      }

      private void ClearTempBlocks()
      {
         foreach (var blockId in _symbolPipeDefinitions.Keys)
         {
            var tempBlockId = blockId + tempBlockPostFix;
            var block = _cadDocument.Blocks[tempBlockId];
            if (block != null)
            {
               _cadDocument.Blocks.Remove(block);
            }
         }
      }

      private void ExplodeRohrnetzEntity(RohrnetzEntity rohrnetzEntitiy)
      {
         // Read before Erase so that the original position and matrix are still at hand for the
         // replacement.
         var symbol = rohrnetzEntitiy.GetCadObject() as CadBlockReference;
         var graphicObjects = _symbolPipeDefinitions[rohrnetzEntitiy.SymbolId];
         var tempBlockId = rohrnetzEntitiy.SymbolId + tempBlockPostFix;
         rohrnetzEntitiy.Erase();

         var block = _cadDocument.Blocks[tempBlockId];

         // The block is built only when none of that name exists yet, so later entities with the
         // same symbol id reuse it.
         if (block == null)
         {
            block = new CadBlock(tempBlockId);
            foreach (var cadLine in graphicObjects)
            {
               block.Add(cadLine);
            }

            _cadDocument.Blocks.Add(block);
         }

         var newBlockReference = new CadBlockReference(block, symbol.Position, 1.0);
         // Copies the original reference's matrix, so the lines take over the placement and
         // orientation it holds.
         newBlockReference.Matrix = symbol.Matrix;

         _cadDocument.CadObjects.Add(newBlockReference);
         _cadDocument.ExplodeHandle(newBlockReference.Handle);
      }

   }
}
