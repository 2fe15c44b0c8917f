/*
 * Reads and writes a grid-based pipework drawing as XML. The root holds the grid size and a list
 * of trades, each trade holds layers, and each layer holds symbols in cells plus free texts.
 * LoadFromFile builds the CPWTrade, CPWLayer, CPWSymbol and CPWText tree, sizing every layer's
 * grid from the root's xsize and ysize, and SaveToFile writes the same tree back out. Both
 * directions treat -1 as "not set" for optional symbol values, so a loaded file saves back without
 * added attributes.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Xml;

namespace Talrovel.Core.Schemagenerator.ClassicPipework
{
    public class CPWDocument
    {
        public CPWTradeList Trades { get; } = new CPWTradeList();
        public int XSize { get; set; }
        public int YSize { get; set; }

        public void LoadFromFile(string filename)
        {
            // Numbers are parsed with en-US rules, so a length of "2.5" reads as 2.5 whatever the
            // system culture is. SaveToFile writes with the same culture.
            var ci = new CultureInfo("EN-us");
            var doc = new XmlDocument();
            doc.Load(filename);
            XSize = int.Parse(doc.DocumentElement.Attributes["xsize"].Value, ci);
            YSize = int.Parse(doc.DocumentElement.Attributes["ysize"].Value, ci);
            // Trades are appended to the existing list, not replacing it, so loading twice keeps
            // the trades of both files.
            var nlTrades = doc.DocumentElement.SelectNodes("trade");
            foreach (XmlNode nodeTrade in nlTrades)
            {
                var Trade = new CPWTrade(int.Parse(nodeTrade.Attributes["id"].Value, ci));
                var nlLayers = nodeTrade.SelectNodes("layer");
                foreach (XmlNode nodeLayer in nlLayers)
                {
                    // Each layer gets a fresh grid of XSize by YSize cells, which is why the root
                    // size is read before any layer.
                    var Layer = new CPWLayer(int.Parse(nodeLayer.Attributes["id"].Value, ci), XSize, YSize);
                    var nlSymbols = nodeLayer.SelectNodes("symbol");
                    foreach(XmlNode nodeSymbol in nlSymbols)
                    {
                        var id = nodeSymbol.Attributes["id"].Value;
                        var xpos = int.Parse(nodeSymbol.Attributes["xpos"].Value, ci);
                        var ypos = int.Parse(nodeSymbol.Attributes["ypos"].Value, ci);
                        // Missing optional attributes keep their defaults: direction 0, length,
                        // angle45 and angle90 -1, and dyninfo null. A missing id, xpos or ypos
                        // makes the attribute lookup return null, and reading .Value then throws.
                        var direction = 0;
                        if (nodeSymbol.Attributes["direction"] != null)
                            direction = int.Parse(nodeSymbol.Attributes["direction"].Value, ci);
                        var length = -1.0d;
                        if (nodeSymbol.Attributes["length"] != null)
                            length = double.Parse(nodeSymbol.Attributes["length"].Value, ci);
                        var angle45 = -1;
                        if (nodeSymbol.Attributes["angle45"] != null)
                            angle45 = int.Parse(nodeSymbol.Attributes["angle45"].Value, ci);
                        var angle90 = -1;
                        if (nodeSymbol.Attributes["angle90"] != null)
                            angle90 = int.Parse(nodeSymbol.Attributes["angle90"].Value, ci);
                        string dyninfo = null;
                        if (nodeSymbol.Attributes["dyninfo"] != null)
                            dyninfo = nodeSymbol.Attributes["dyninfo"].Value;

                        // A symbol whose id is "text" in any letter case becomes a free text at
                        // its position, holding the element's inner text. Its other attributes are
                        // ignored.
                        if (id.ToLower() == "text")
                        {
                            var text = new CPWText(xpos, ypos, nodeSymbol.InnerText);
                            Layer.TextList.Add(text);
                        }
                        else
                        {
                            var symbol = new CPWSymbol(id, direction, length, angle45, angle90, dyninfo);
                            // SetSymbol drops symbols outside the grid, and a later symbol in the
                            // same cell replaces an earlier one.
                            Layer.SetSymbol(xpos, ypos, symbol);
                        }
                    }
                    Trade.Layers.Add(Layer);
                }
                Trades.Add(Trade);
            }
        }

        /// <summary>
        /// Creates the attribute through the node's own document, so the node must belong to an
        /// XmlDocument.
        /// </summary>
        private void AddAttribute(XmlNode node, string name, string value)
        {
            var attribute = node.OwnerDocument.CreateAttribute(name);
            attribute.Value = value;
            node.Attributes.Append(attribute);
        }
        public void SaveToFile(string filename)
        {
            var ci = new CultureInfo("EN-us");
            var doc = new XmlDocument();
            // The root element cpw comes from a literal that also declares the encoding, and
            // doc.Save writes the file in that encoding.
            doc.LoadXml("<?xml version=\"1.0\" encoding=\"iso-8859-2\"?><cpw/>");
            var node = doc.DocumentElement;
            AddAttribute(node, "xsize", XSize.ToString(ci));
            AddAttribute(node, "ysize", YSize.ToString(ci));
            foreach (var Trade in Trades)
            {
                var nodeTrade = doc.CreateElement("trade");
                AddAttribute(nodeTrade, "id", Trade.ID.ToString(ci));
                foreach (var Layer in Trade.Layers)
                {
                    var nodeLayer = doc.CreateElement("layer");
                    AddAttribute(nodeLayer, "id", Layer.ID.ToString(ci));

                    // Scans column by column, x outer and y inner. For a 2 by 2 grid the symbols
                    // are written in the order (0,0), (0,1), (1,0), (1,1), and empty cells write
                    // nothing.
                    for (var x = 0; x < XSize; x++)
                        for (var y = 0; y < YSize; y++)
                        {
                            var symbol = Layer.GetSymbol(x, y);
                            if (symbol != null)
                            {
                                var nodeSymbol = doc.CreateElement("symbol");
                                AddAttribute(nodeSymbol, "id", symbol.ID);
                                // Direction is always written. Dyninfo is written only when
                                // non-empty, so an empty string loads back as null, and -1 values
                                // are left out so they load back as -1.
                                AddAttribute(nodeSymbol, "direction", symbol.Direction.ToString(ci));
                                AddAttribute(nodeSymbol, "xpos", x.ToString(ci));
                                AddAttribute(nodeSymbol, "ypos", y.ToString(ci));
                                if (!string.IsNullOrEmpty(symbol.DynInfo))
                                    AddAttribute(nodeSymbol, "dyninfo", symbol.DynInfo.ToString(ci));
                                if (symbol.Length != -1.0d)
                                    AddAttribute(nodeSymbol, "length", symbol.Length.ToString(ci));
                                if (symbol.Angle45 != -1)
                                    AddAttribute(nodeSymbol, "angle45", symbol.Angle45.ToString(ci));
                                if (symbol.Angle90 != -1)
                                    AddAttribute(nodeSymbol, "angle90", symbol.Angle90.ToString(ci));
                                nodeLayer.AppendChild(nodeSymbol);
                            }
                        }
                    // Texts follow the grid symbols in each layer as symbol elements with id
                    // "text", which is the case LoadFromFile checks for.
                    foreach (var textelement in Layer.TextList)
                    {
                        var nodeSymbol = doc.CreateElement("symbol");
                        AddAttribute(nodeSymbol, "id", "text");
                        AddAttribute(nodeSymbol, "xpos", textelement.XPos.ToString(ci));
                        AddAttribute(nodeSymbol, "ypos", textelement.YPos.ToString(ci));
                        nodeSymbol.InnerText = textelement.Text;
                        nodeLayer.AppendChild(nodeSymbol);
                    }
                    nodeTrade.AppendChild(nodeLayer);
                }
                node.AppendChild(nodeTrade);
            }
            doc.Save(filename);
        }
    }

    /// <summary>
    /// One drawing layer: a fixed grid of symbol cells indexed [x, y] plus a list of free texts.
    /// </summary>
    public class CPWLayer
    {
        private readonly CPWSymbol[,] symbols; // [x,y]
        public CPWTextList TextList { get; } = new CPWTextList();

        public CPWLayer(int ID, int XSize, int YSize)
        {
            this.ID = ID;
            symbols = new CPWSymbol[XSize, YSize];
        }

        public int ID { get; set; }

        /// <summary>
        /// Returns null for empty cells and for an x or y at or beyond the grid size.
        /// </summary>
        public CPWSymbol GetSymbol(int x, int y)
        {
            if (x < symbols.GetLength(0) && y < symbols.GetLength(1))
                return symbols[x, y];
            return null;
        }

        public void SetSymbol(int x, int y, CPWSymbol symbol)
        {
            if (x < symbols.GetLength(0) && y < symbols.GetLength(1) && x >= 0 && y >= 0)
                symbols[x, y] = symbol;
        }
    }

    public class CPWLayerList : List<CPWLayer>
    {
    }

    /// <summary>
    /// A placed symbol. The shorter constructor sets length and both angles to -1, which SaveToFile
    /// treats as not set.
    /// </summary>
    public class CPWSymbol
    {
        public CPWSymbol(string id, int direction, string dynInfo)
        {
            this.ID = id;
            this.Direction = direction;
            this.Length = -1;
            this.Angle45 = -1;
            this.Angle90 = -1;
            this.DynInfo = dynInfo;
        }

        public CPWSymbol(string id, int direction, double length, int angle45, int angle90, string dynInfo)
        {
            this.ID = id;
            this.Direction = direction;
            this.Length = length;
            this.Angle45 = angle45;
            this.Angle90 = angle90;
            this.DynInfo = dynInfo;
        }

        public string ID { get; set; } = string.Empty;

        public int Direction { get; set; }

        public double Length { get; }

        public int Angle45 { get; }

        public int Angle90 { get; }

        public string DynInfo { get; }
    }

    public class CPWText
    {
        public CPWText(int xpos, int ypos, string text)
        {
            XPos = xpos;
            YPos = ypos;
            Text = text;
        }

        public int XPos { get; set; }

        public int YPos { get; set; }

        public string Text { get; set; } = string.Empty;
    }

    public class CPWTextList : List<CPWText>
    {
    }

    public class CPWTrade
    {
        public CPWTrade(int ID)
        {
            this.ID = ID;
        }

        public CPWLayerList Layers { get; } = new CPWLayerList();
        public int ID { get; set; }
    }

    public class CPWTradeList : List<CPWTrade>
    {
    }
}
