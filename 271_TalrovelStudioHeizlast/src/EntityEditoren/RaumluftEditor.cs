/*
 * Room-air symbol editor. It refuses mixed selections of overflow and non-overflow symbols, opens
 * the DHCI plan's symbol dialog, and on a reported change reloads and redraws every entity from
 * the plan.
 */
using Talrovel.Core.CadApi;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Daten;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Studio.Heizlast.EntityEditoren
{
    public class RaumluftEditor : HeizlastEntityEditor<RaumluftEntity>
    {
        public override bool EditEntities(IDrawing cadDocument, IEnumerable<RaumluftEntity> entities)
        {
            var zuUederàbluft = entities.Where(x => x.IsUeberstroemung()).Any();
            var ueberStroemungssymbol = entities.Where(x => !x.IsUeberstroemung()).Any();

            // Both flags are true only when the selection mixes the two kinds. The exception is
            // raised before the plan dialog opens, so nothing is changed.
            if (zuUederàbluft && ueberStroemungssymbol)
            {
                throw new Common.Exceptions.InvalidUserOperationException("Sie können Raumlufttechnische Zuluft-/Abluft-/ALD-Symbole nicht zusammen mit Symbole für Überströmung editieren!", false);
            }
            if (Heizlast.HH.DHCIPlan.EditSymbols(GetToEditHandles(entities)))
            {
                foreach (var entry in entities)
                {
                    entry.SetPropertiesFromDhci(Heizlast.HH.DHCIPlan);
                }

                return true;
            }
            return false;
        }
    }
}
