/*
 * Carries the selected document name and the selected item's Gewerk value to handlers of a
 * document change.
 */
namespace Talrovel.Core.Partslist.UI.Views
{
    public class DocumentChangedEventArgs
    {
        public DocumentChangedEventArgs(string fileName, string gewerkIds)
        {
            FileName = fileName;
            GewerkIds = gewerkIds;
        }

        public string FileName { get; }

        public string GewerkIds { get; }
    }
}
