/*
 * Wraps one CPWSymbol or text in a cell, with its layer, trade and resource ID. Setting CpwSymbol
 * parses the symbol's DynInfo. Four semicolon-separated fields mark a consumer and give its strand
 * index, left space and right space. Two fields give a quad type and a strand index. Any other
 * count, or a null DynInfo, leaves these at their defaults.
 */
namespace Talrovel.Core.Schemagenerator.ClassicPipework.RoomExtractor
{
    public class SymbolInfo
    {
        private CPWSymbol _cpwSymbol;

        public SymbolInfo(CPWSymbol cpwSymbol, CPWLayer cpwLayer, CPWTrade cpwTrade, string bitmapResouceId)
        {
            CpwSymbol = cpwSymbol;
            CpwLayer = cpwLayer;
            CpwTrade = cpwTrade;
            BitmapResouceId = bitmapResouceId;
        }

        public SymbolInfo(string text, CPWLayer cpwLayer, CPWTrade cpwTrade, string bitmapResouceId)
        {
            // Text is wrapped in a CPWSymbol built from it, so the setter below also runs for text
            // entries.
            CpwSymbol = new CPWSymbol("text", 2, 0.0, 0, 0, text);
            CpwLayer = cpwLayer;
            CpwTrade = cpwTrade;
            Text = text;
            BitmapResouceId = bitmapResouceId;
        }

        public string Text { get; }

        public string QuaderType { get; set; }

        public string RasterType { get; private set; }

        public int LeftSpace { get; private set; }

        public int RightSpace { get; private set; }

        public int StrandIndex { get; private set; }

        public CPWSymbol CpwSymbol
        {
            get => _cpwSymbol;
            set
            {
                _cpwSymbol = value;
                
                if (_cpwSymbol.DynInfo == null)
                {
                    return;
                }

                // Example: x;2;1;3 gives a consumer with strand 2, LeftSpace 1 and RightSpace 3,
                // and the first field is not read. int.Parse throws on a non-numeric field.
                string[] s = _cpwSymbol.DynInfo.Split(';');
                if (s.Length == 4)
                {
                    RasterType = "Consumer";
                    StrandIndex = int.Parse(s[1]);
                    LeftSpace = int.Parse(s[2]);
                    RightSpace = int.Parse(s[3]);
                }
                else if (s.Length == 2)
                {
                    QuaderType = s[0];
                    StrandIndex = int.Parse(s[1]);
                }
            }
        }

        public CPWLayer CpwLayer { get; }
        public CPWTrade CpwTrade { get; }
        public string BitmapResouceId { get; }

        public bool ContainsSymbolId(string symboldId)
        {
            return CpwSymbol.ID == symboldId;
        }
    }
}
