/*
 * Serializable metadata for a CAD block, together with a set of tags.
 */
using Talrovel.Common.Text;
using Talrovel.Ui.Wpf.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Core.CadApi.Ui.ViewModels.SmartBlock
{
    [Serializable]
    public class CadBlockDescription
    {
        public string Name { get; set; }

        public string Autor { get; set; }

        public string GewerkId { get; set; }

        public string Zeichnungsart { get; set; }

        public string Netzabschnitt { get; set; }

        public HashSet<Tag> Tags { get; set; } = new HashSet<Tag>();

        /// <summary>
        /// True when any tag's ToString equals the given text exactly; the comparison is
        /// case-sensitive.
        /// </summary>
        public bool this[string tag] => Tags.Any(t => string.Equals(t.ToString(), tag, StringComparison.InvariantCulture));
    }
}
