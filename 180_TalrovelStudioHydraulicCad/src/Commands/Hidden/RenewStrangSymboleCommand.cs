/*
 * Rebuilds the symbol block of every StrangEntity in the drawing from the component library. The
 * symbol id comes from OriginalSymbolId, or from SymbolId when that is null. An entity is skipped
 * when no component is found, its CAD object is not a block reference, building the block throws,
 * or the library does not return a StrangEntity. In every other case the new block takes the old
 * block's matrix, position and layer id. The old block is then erased, the new one added, and the
 * StrangId copied before the entity is saved onto it and updated.
 */
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.BauteilLibrary.Model;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.EntityModel.Commands;
using Talrovel.Studio.Hydraulic.Cad.Entities;
using Talrovel.Studio.Hydraulic.Cad.SymbolLibrary;
using System;
using System.Linq;

namespace Talrovel.Studio.Hydraulic.Cad.Commands.Hidden
{
    [CommandRegistration("RenewStrangSymbole", Hidden = true)]
    internal class RenewStrangSymboleCommand : CadEntityCommand
    {
        public override void ExecuteNonInteractive()
        {
            // ToArray takes a snapshot first, so erasing and adding objects inside the loop does
            // not disturb the enumeration.
            foreach (StrangEntity strangEntity in EntityRepository.GetEntities((BoundingBox)null).OfType<StrangEntity>().ToArray())
            {
                var symbolId = strangEntity.OriginalSymbolId ?? strangEntity.SymbolId;
                IComponent component = BauteilLibrary.Instance.TryGetSymbol(new ComponentId(symbolId));
                if (component == null)
                {
                    continue;
                }

                var oldStrangSymbole = strangEntity.GetCadObject() as CadBlockReference;
                if (oldStrangSymbole == null)
                {
                    continue;
                }

                CadBlockReference cadBlockReference;
                try
                {
                    cadBlockReference =
                        BauteilLibrary.Instance.GetCadBlockReference(
                            component,
                            strangEntity.Layer,
                            CadDocument.Drawing);
                }
                catch (Exception)
                {
                    // Any exception from building the block skips only this entity; the old block
                    // stays untouched.
                    continue;
                }

                // Copying matrix, position and layer id puts the new symbol exactly where the old
                // one was, overriding the layer passed to GetCadBlockReference.
                cadBlockReference.Matrix = oldStrangSymbole.Matrix;
                cadBlockReference.Position = oldStrangSymbole.Position;
                cadBlockReference.LayerID = oldStrangSymbole.LayerID;

                if (!(BauteilLibrary.Instance.CreateEntity(component,
                        CadDocument.Drawing,
                        CadDocument.Drawing.DrawingInfo.DrawingType) is StrangEntity newStrangSymbol))
                {
                    // This check comes before Erase, so a failed creation leaves the old block in
                    // the drawing.
                    continue;
                }

                // The order is erase, add, save the entity data onto the new block, then update
                // it.
                CadDocument.Drawing.CadObjects.Erase(oldStrangSymbole);
                newStrangSymbol.StrangId = strangEntity.StrangId;
                CadDocument.Drawing.CadObjects.Add(cadBlockReference);
                newStrangSymbol.Save(cadBlockReference);
                CadDocument.Drawing.CadObjects.Update(cadBlockReference);
            }
        }
    }
}
