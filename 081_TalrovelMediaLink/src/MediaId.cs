/*
 * One identifier with its media links; the repository merges entries that repeat an identifier.
 */
using System.Collections.Generic;
using System.Diagnostics;

namespace Talrovel.MediaLink
{
    [DebuggerDisplay("{Id}: {MediaLinks.Count} Links")]
    public class MediaId
    {
        public string Id { get; set; }
        public List<MediaLink> MediaLinks { get; set; }
    }
}
