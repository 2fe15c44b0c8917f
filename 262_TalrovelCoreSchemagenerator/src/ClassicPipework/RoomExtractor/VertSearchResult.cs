/*
 * Result of Extends.SearchAllVert for one column: its classification, last text, strand index and
 * first consumer.
 */
namespace Talrovel.Core.Schemagenerator.ClassicPipework.RoomExtractor
{
    public class VertSearchResult
    {
        public VertSearchResult()
        {
        }

        public VertSearchStatus Status { get; set; }
        public string Text { get; set; }
        public int StrandIndex { get; set; }
        public SymbolInfo Consumer { get; set; }
    }
}
