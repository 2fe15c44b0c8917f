/*
 * XML root type holding the identifier entries the repository loads.
 */
using System.Collections.Generic;

namespace Talrovel.MediaLink
{
    public class MediaIds:PersistableObject
    {
        public List<MediaId> MediaIdList { get; set; }
    }
}
