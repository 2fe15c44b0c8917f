/*
 * Room list with a lookup by id. The string indexer compares ordinally and ignores case, scans the
 * whole list so a later duplicate wins, and returns null when nothing matches.
 */
using System.Collections.Generic;

namespace Talrovel.Core.Schemagenerator.UniversalPipework
{
    public class UPWRoomList : List<UPWRoom>
    {
        public new UPWRoom this[string id]
        {
            get
            {
                UPWRoom result = null;
                foreach (UPWRoom upwRoom in this)
                {
                    if (string.Compare(id, upwRoom.ID, System.StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        result = upwRoom;
                    }
                }
                return result;
            }

        }
    }
}
