/*
 * Decides whether a CntRoom is valid for a GewerkId. Only GewerkId.AW can fail; any other GewerkId
 * always returns true.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Core.Rbz.LeitungsModelierung.Shared;

namespace Talrovel.Core.Rbz.RaumErfassung.Services
{
    public class CntRoomValidationService
    {
        public bool IsValidRoom(CntRoom cntRoom, GewerkId gewerkId)
        {
            if (gewerkId == GewerkId.AW && HasInvalidValidComponents(cntRoom.CntComponents))
            {
                return false;
            }
            return true;
        }

        private bool HasInvalidValidComponents(List<CntComponent> cntComponents)
        {
            // True when the connections of all non-built-in components include one accepted on
            // DEND_FT and one accepted on DEND_SW. The two checks run separately, so the two
            // layers may come from different components.
            return
                cntComponents
                .Where(e => !e.IstBuildInComponent)
                .SelectMany(e => e.ComponentConnections)
                .Any(e => e.IsAcceptedLayer("DEND_FT"))
                && cntComponents
                .Where(e => !e.IstBuildInComponent)
                .SelectMany(e => e.ComponentConnections)
                .Any(e => e.IsAcceptedLayer("DEND_SW"));
        }
    }
}
