/*
 * Holds an ordered list of names, which starts empty rather than null.
 */
using System.Collections.Generic;

namespace Talrovel.Studio.Engine.DocumentModel
{
    public class ZipManifest
    {
        public List<string> Order { get; set; } = new List<string>();
    }
}
