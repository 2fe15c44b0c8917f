/*
 * Immutable holder that pairs a CAD document name with object handles and a Gewerk. It is the
 * element type of the control's parts-list selection.
 */
namespace Talrovel.Core.Partslist.UI.ViewModels
{
    using System.Collections.Generic;

    public class CadDocObjectsReference
    {
        public CadDocObjectsReference(string documentName, IEnumerable<string> handles, string gewerk)
        {
            this.DocumentName = documentName;
            this.Handles = handles;
            this.Gewerk = gewerk;
        }

        public string DocumentName { get; }

        public IEnumerable<string> Handles { get; }

        public string Gewerk { get; }
    }
}
