/*
 * Door and window editor for vertical components. After the DHCI plan dialog reports a change, it
 * applies the returned type and width to every selected entity and redraws each one.
 */
using Talrovel.Core.CadApi;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile.Vertikal;
using System.Collections.Generic;
namespace Talrovel.Studio.Heizlast.EntityEditoren
{
    public class TuerUndFensterEditor : HeizlastEntityEditor<VertikalesBauteilEntity>
    {
        public override bool EditEntities(IDrawing cadDocument, IEnumerable<VertikalesBauteilEntity> entities)
        {
            string type;
            double width;
            bool bauteilUpdated = Heizlast.HH.DHCIPlan.EditBauteile(GetToEditHandles(entities),
                out type,
                out width);

            if (bauteilUpdated)
            {
                foreach (var entity in entities)
                {
                    if (type != null)
                    {
                        entity.Type = BauteilTypExtensions.GetTypeFromString(type).Value;
                    }

                    // A width of zero or less leaves each entity's width as it was.
                    if (width > 0)
                    {
                        entity.SetBreite(width);
                    }
                    // Redraws every entity even when neither type nor width changed.
                    entity.UpdateDrawing();
                }
            }
            return bauteilUpdated;
        }
    }
}
