/*
 * Moves drawn pipe-network symbols onto a fixed layer chosen by their symbol id. Execute scans
 * every RohrnetzEntity in the drawing and skips symbols that are not in the map. It updates the
 * remaining objects inside a DisableRedrawAndActionsSection, and only when their layer actually
 * differs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.CodeSections;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Pipework.Entities;

namespace Talrovel.Core.EntityModel.Pipework.RohrnetzOptimierung.Rules
{
   public class ChangeBauteilLayerRegel
   {

       private readonly IDrawing _cadDocument;

       /// <summary>
       /// Maps a symbol id to the layer its CAD object must be on. It holds a single entry.
       /// </summary>
       private readonly Dictionary<String, CadLayerId> _symbolsForLayerChange;

       public ChangeBauteilLayerRegel(IDrawing cadDocument)
       {
           _cadDocument = cadDocument;
           _symbolsForLayerChange = new Dictionary<string, CadLayerId>()
                                        {
                                            {
                                                "LUEFTUNGSHAUBE",
                                                new CadLayerId("DEND_LT")
                                            }
                                        };
       }


       public void Execute()
       {
           // A set of the map keys is used for the membership test. The dictionary is used
           // afterwards to fetch the target layer.
           var symboleWithNeedOfLayerChange = new HashSet<string>(_symbolsForLayerChange.Keys);

           var rohrnetzEntities =
               _cadDocument.GetEntityRepository().GetEntities().OfType<RohrnetzEntity>();

           using (new DisableRedrawAndActionsSection(_cadDocument))
           {
               foreach (var entity in rohrnetzEntities)
               {
                   // Comparison is by exact, case-sensitive string equality on SymbolId.
                   if (!symboleWithNeedOfLayerChange.Contains(entity.SymbolId)) continue;
                   var newLayerId = _symbolsForLayerChange[entity.SymbolId];
                   ChangeSymbolLayer(entity.GetCadObject(), newLayerId);
               }
           }
       }

       private void ChangeSymbolLayer(CadGraphicObject cadGraphicObject, CadLayerId cadLayerId)
       {
           // Objects that are already on the target layer are not updated, so running Execute
           // again changes nothing.
           if (cadGraphicObject.LayerID != cadLayerId)
           {
               cadGraphicObject.LayerID = cadLayerId;
               _cadDocument.CadObjects.Update(cadGraphicObject, true);
               
           }
       }

   }
}
