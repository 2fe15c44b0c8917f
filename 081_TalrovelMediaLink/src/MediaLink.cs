/*
 * Describes one media resource as a kind, a link string and a tooltip; Uri parses the link again
 * on every read.
 */
using System;
using System.Diagnostics;

namespace Talrovel.MediaLink
{
    [DebuggerDisplay("{MediaType.ToString()}: {Link} - {ToolTip}")]
    public class MediaLink
    {
        public MediaType MediaType { get; set; }

        public string Link { get; set; }

        public Uri Uri => new Uri(Link);

        public string ToolTip { get; set; }
    }

    public enum MediaType
    {
        Youtube,
        Pdf,
        Html,
        Audio,
        Image,
        Help
    }
}
