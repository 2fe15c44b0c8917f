/*
 * One grid position with fixed X and Y, optional text and the symbol infos added from all layers;
 * ContainsSymbolId is true if any of them carries the given symbol ID.
 */
namespace Talrovel.Core.Schemagenerator.ClassicPipework.RoomExtractor
{
    using System.Collections.Generic;
    using System.Linq;

    public class Cell
    {
        private readonly List<SymbolInfo> _symbolInfos;

        public Cell(int x, int y)
        {
            X = x;
            Y = y;
            _symbolInfos = new List<SymbolInfo>();
        }

        public string Text { get; set; }
        public int X { get; }
        public int Y { get; }
        public IReadOnlyList<SymbolInfo> SymbolInfos => _symbolInfos;

        public void AddSymbolInfo(SymbolInfo symbolInfo)
        {
            _symbolInfos.Add(symbolInfo);
        }

        public bool ContainsSymbolId(string symboldId)
        {
            // A cell with no symbol infos returns false.
            return _symbolInfos.Any(s => s.ContainsSymbolId(symboldId));
        }
    }
}
