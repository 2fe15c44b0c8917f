/*
 * Opens the DHCI plan's component dialog for the selected horizontal components. When the plan
 * reports a change and returns a type string, each entity that the clone factory accepts is
 * replaced by a clone of the new type. The plan's component record is moved to the clone's handle,
 * and the old entity is erased. Without a type string, the entities are only redrawn.
 */
using Talrovel.Core.CadApi;
using Talrovel.Interface.DHCI;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile.Horizontal;
using Talrovel.Studio.Heizlast.Services.Ersetzen;
using System.Collections.Generic;
namespace Talrovel.Studio.Heizlast.EntityEditoren
{
    public class HorizontalesBauteilEditor : HeizlastEntityEditor<HorizontalesBauteilEntity>
    {
        public override bool EditEntities(IDrawing cadDocument, IEnumerable<HorizontalesBauteilEntity> entities)
        {
            string type;
            double qVerlWBefVNb;
            bool bauteilUpdated = Heizlast.HH.DHCIPlan.EditBauteile(GetToEditHandles(entities),
                out type,
                out qVerlWBefVNb);

            IDHCIObjBtlBase bde = null;
            if (bauteilUpdated)
            {
                foreach (var entity in entities)
                {
                    var bauteil = entity;

                    if (type != null)
                    {
                        var typeInt = BauteilTypExtensions.GetTypeFromString(type);
                        var factory = new HeizlastBauteilEntityCloneFactory();

                        // If the factory cannot build the requested type, the entity stays as it
                        // is and is not redrawn.
                        if (factory.CanCreate(bauteil, typeInt.Value))
                        {
                            var newBauteil = factory.Create(bauteil, typeInt.Value);
                            var cadObject = newBauteil.GetCadObject();
                            // The clone's CAD object is added to the document and linked to it
                            // before the clone is drawn.
                            cadDocument.CadObjects.Add(cadObject);
                            newBauteil.Drawing = cadDocument;
                            newBauteil.UpdateDrawing();
                            // The record is read under the old handle, then saved under the new
                            // one, so the plan data follows the replacement.
                            Heizlast.HH.DHCIPlan.GetBtl((string)bauteil.Handle, out bde);
                            if (bde != null)
                            {
                                bde.ID = (string)cadObject.Handle;
                                Heizlast.HH.DHCIPlan.SetBtl(bde);
                            }
                            // Erased only after the record has been moved, because the lookup
                            // above uses the old handle.
                            bauteil.Erase();
                        }
                    }
                    else
                    {
                        // No type change: the plan may still have altered data, so the existing
                        // entity is redrawn.
                        bauteil.UpdateDrawing();
                    }
                }
            }
            return bauteilUpdated;
        }
    }
}
