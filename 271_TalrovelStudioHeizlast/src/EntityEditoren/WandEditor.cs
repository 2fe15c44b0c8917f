/*
 * Wall editor: opens the DHCI plan's component dialog for the selected walls. When a change and a
 * type string come back, it sets that type on every wall and redraws it.
 */
using Talrovel.Core.CadApi;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile.Vertikal;
using System.Collections.Generic;
namespace Talrovel.Studio.Heizlast.EntityEditoren
{
    public class WandEditor : HeizlastEntityEditor<WandEntity>
    {
        public override bool EditEntities(IDrawing cadDocument, IEnumerable<WandEntity> entities)
        {
            string type;
            double qVerlWBefVNb;
            bool huelleUpdated = Heizlast.HH.DHCIPlan.EditBauteile(GetToEditHandles(entities),
                out type,
                out qVerlWBefVNb);

            if (huelleUpdated)
            {
                // Unlike the door and window editor, walls are redrawn only when a type string
                // came back.
                if (type != null)
                {
                    foreach (WandEntity entity in entities)
                    {
                        entity.Type = BauteilTypExtensions.GetTypeFromString(type).Value;
                        entity.UpdateDrawing();
                    }
                }
            }
            return huelleUpdated;
        }
    }
}
