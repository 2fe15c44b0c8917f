/*
 * Room-symbol editor: opens the DHCI plan's symbol dialog for the selected rooms. If the dialog
 * reports a change, each room reloads its values from the plan and redraws itself.
 */
using Talrovel.Core.CadApi;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Daten;
using System.Collections.Generic;
namespace Talrovel.Studio.Heizlast.EntityEditoren
{
    public class RaumSymbolEditor : HeizlastEntityEditor<RaumEntity>
    {
        public override bool EditEntities(IDrawing cadDocument, IEnumerable<RaumEntity> entities)
        {
            if (Heizlast.HH.DHCIPlan.EditSymbols(GetToEditHandles(entities)))
            {
                foreach (var entry in entities)
                {
                    // Looks up each room's own symbol by handle; rooms missing from the plan stay
                    // unchanged.
                    entry.SetPropertiesFromDhci(Heizlast.HH.DHCIPlan);
                }
                return true;
            }
            return false;
        }
    }
}
