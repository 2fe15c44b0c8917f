/*
 * Turns a classic pipework document into a universal pipework document. The classic document is a
 * grid of symbol cells for each trade and layer, with cell positions spaced 0.2 apart; the result
 * holds positioned objects, pipes, texts and optionally rooms. All mapping rules come from an
 * embedded XML options resource that the constructor loads once into an XmlDocument and into
 * parsed SymbolInfo and KillInfo lists, which the conversion steps read. For each trade, Convert
 * first traces horizontal and vertical pipe runs through the mapped layers, then clears cells
 * named by kill rules in the source grid, then places texts and library components and removes
 * repeated objects. Grid y grows downward, so y values are negated whenever a UPW object or
 * connection is created.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml;
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.BauteilLibrary.Model;
using Talrovel.Core.BauteilLibrary.Model.Elements;
using Talrovel.Core.BauteilLibrary.Repositories;
using Talrovel.Core.Schemagenerator.ClassicPipework.RoomExtractor;
using Talrovel.Core.Schemagenerator.UniversalPipework;
using System.Linq;

namespace Talrovel.Core.Schemagenerator.ClassicPipework
{
    /// <summary>
    /// Keeps no state between calls besides the options loaded in the constructor, so one instance
    /// can run Convert several times. Convert does change the CPWDocument it is given: kill rules
    /// clear grid cells, and $-wrapped texts lose their delimiters.
    /// </summary>
    public class Converter
    {
        // Provides access to the BauteilLibrary
        private readonly ComponentRepository _componentRepository;

        /// <summary>
        /// Holds the parsed conversion options. Besides feeding LoadOptions, it is queried by XPath
        /// during conversion for trade and layer id mappings and for the start, stop and continue
        /// id lists used by ConvertPipes.
        /// </summary>
        private readonly XmlDocument options = new XmlDocument();
        /// <summary>
        /// Holds one entry per cpwsymbol node, with the id upper-cased. FindSymbolInfo returns the
        /// first entry whose id matches, so a repeated id in the options hides the later entries.
        /// </summary>
        private readonly List<SymbolInfo> SymbolInfos = new List<SymbolInfo>();
        /// <summary>
        /// Holds the rules from killing_symbols/symbol. KillSymbols applies them after a trade's
        /// pipes are traced and before its symbols are placed.
        /// </summary>
        private readonly List<KillInfo> KillInfos = new List<KillInfo>();

        /// <summary>
        /// Names the side of a grid cell that HasConnection is asked about; only the names select a
        /// branch there, the numeric values are not used for rotation.
        /// </summary>
        private enum ConnectionType
        {
            top = 0,
            bottom = 1,
            right = 2,
            left = 3
        }

        /// <summary>
        /// Options must be loaded first, because every conversion step reads options, SymbolInfos
        /// or KillInfos. A missing resource or malformed XML makes construction fail with an
        /// exception.
        /// </summary>
        public Converter()
        {
            LoadOptions();
            _componentRepository = ComponentRepository.DefaultInstance;
        }

        /// <summary>
        /// Builds an XPath that selects a symbol node with the given id and direction under
        /// convertoptions/group, and reports whether such a node exists. The id is matched with its
        /// case unchanged, unlike in FindSymbolInfo, and the direction must match as text.
        /// </summary>
        private bool IsInSymbols(CPWSymbol sym, string group)
        {
            var optionsString = string.Format(
                  "convertoptions/{0}/symbol[attribute::id=\"{1}\" and attribute::direction=\"{2}\"]", group,
                  sym.ID, sym.Direction);
            return options.SelectSingleNode(optionsString) != null;
        }

        /// <summary>
        /// Builds a new UPWDocument in a fixed order per trade: pipes for each mapped layer, then
        /// KillSymbols on that trade, then texts and symbols, then duplicate removal. Rooms follow
        /// after all trades when transferRooms is set. The order matters: pipe tracing still sees
        /// symbols that the kill rules remove afterwards, while ConvertSymbols no longer does.
        /// </summary>
        public UPWDocument Convert(CPWDocument cpwDoc, bool transferRooms)
        {
            var upwDoc = new UPWDocument();

            foreach (var trade in cpwDoc.Trades)
            {
                // An unmapped trade number gives an empty id, but the UPWTrade and its OBJ layer
                // are still created. Its layers are kept only where GetLayerID finds a mapping for
                // that id.
                string tradeID = GetTradeID(trade.ID);

                var upwTrade = new UPWTrade(tradeID);
                upwDoc.Trades.Add(upwTrade);

                // This layer is named after the trade id followed by OBJ, so trade id A gives
                // AOBJ. It is the default target for component objects in ConvertSymbols.
                var upwLayer = new UPWLayer(string.Format("{0}OBJ", tradeID));
                upwTrade.Layers.Add(upwLayer);

                foreach (var layer in trade.Layers)
                {
                    string layerID = GetLayerID(tradeID, layer.ID);
                    var upwSymbolLayer = new UPWLayer(layerID);
                    // Layers without a mapping are skipped here and again in the second loop, so
                    // both loops agree on which UPW layers exist.
                    if (layerID != string.Empty)
                    {
                        // CPW layer 0 is traced twice with different option nodes, giving
                        // GeschossLinie and Rohdecke_Linie lines; CreateUPWPipe shifts the latter
                        // by 0.1. All other layers produce Rohr pipes from the pipes option node.
                        if (layer.ID == 0)
                        {
                            ConvertPipes(cpwDoc, layer, upwSymbolLayer, "floor1", "GeschossLinie");
                            ConvertPipes(cpwDoc, layer, upwSymbolLayer, "floor2", "Rohdecke_Linie");
                        }
                        else
                        {
                            ConvertPipes(cpwDoc, layer, upwSymbolLayer, "pipes", "Rohr");
                        }

                        upwTrade.Layers.Add(upwSymbolLayer);
                    }
                }

                // Runs only after every layer of this trade has its pipes. It changes cpwDoc
                // itself, so the symbol pass below no longer sees the cleared cells.
                KillSymbols(cpwDoc, trade);

                foreach (var layer in trade.Layers)
                {
                    string layerID = GetLayerID(tradeID, layer.ID);
                    if (layerID != string.Empty)
                    {
                        // Looks the layer up by id, relying on the first loop having added a layer
                        // with this id for the same mapping.
                        var upwSymbolLayer = upwTrade.Layers[layerID];
                        if (layer.ID == 0)
                        {
                            // Texts are taken only from CPW layer 0; the other layers contribute
                            // symbols alone.
                            ConvertText(cpwDoc, layer, upwSymbolLayer, transferRooms);
                        }
                        // Component objects go to upwLayer, the OBJ layer, unless their component
                        // asks for the current layer. Symbol-defined pipes go to upwSymbolLayer or
                        // to a layer named in the options.
                        ConvertSymbols(cpwDoc, layer, upwLayer, upwSymbolLayer, upwTrade);
                        // Removes repeated object references once this layer has received all its
                        // objects.
                        ClearLayer(upwSymbolLayer);
                    }
                }
                // The OBJ layer is cleaned only after the whole layer loop, because every layer of
                // the trade can add objects to it.
                ClearLayer(upwLayer);
            }

                // Rooms come from CpwRoomExtractor, not from the grid layers. Ids restart at 1 on
                // each level and count up across both partial rooms of each room, so a level whose
                // first room has both parts uses ids 1 and 2 for it.
                if (transferRooms)
                {
                    var extractor = new CpwRoomExtractor();
                    var building = extractor.CreateBuilding(cpwDoc);

                    foreach (var level in building.Levels)
                    {
                        int roomId = 1;
                        foreach (var room in level.Rooms)
                        {
                            // Each partial room that exists becomes its own UPWRoom. It takes its
                            // name and level number from that partial room and is outlined by that
                            // partial room's bounding positions.
                            var pr1 = room.PartialRoom1;
                            if (pr1 != null)
                            {
                                var upwRoom = new UPWRoom(roomId.ToString(), pr1.RoomName, pr1.LevelNumber.ToString());
                                var points = pr1.GetBoundingPartialGridUpwPositions();
                                upwRoom.UpwPositions.AddRange(points);
                                upwDoc.Rooms.Add(upwRoom);
                                roomId++;
                            }

                            var pr2 = room.PartialRoom2;
                            if (pr2 != null)
                            {
                                var upwRoom = new UPWRoom(roomId.ToString(), pr2.RoomName, pr2.LevelNumber.ToString());
                                var points = pr2.GetBoundingPartialGridUpwPositions();
                                upwRoom.UpwPositions.AddRange(points);
                                upwDoc.Rooms.Add(upwRoom);
                                roomId++;
                            }
                        }
                    }
                }

            return upwDoc;
        }

        /// <summary>
        /// Removes repeated occurrences of the same object, compared with ==, and keeps the
        /// earliest one. The cost grows with the square of the object count.
        /// </summary>
        private void ClearLayer(UPWLayer layer)
        {
            for (int i = 0; i < layer.Objects.Count; i++)
            {
                for (int t = 0; t < layer.Objects.Count; t++)
                {
                    if (i != t)
                        if (layer.Objects[i] == layer.Objects[t])
                        {
                            layer.Objects.RemoveAt(t);
                            // Stepping t back re-checks the slot that the removal filled with the
                            // next object.
                            t--;
                        }
                }
            }
        }


        /// <summary>
        /// Reads the embedded options and parses the symbol and kill rules into plain objects.
        /// Absent attributes get the defaults set in the else branches. The id attribute has no
        /// default, and neither do kill, klayer, x and y for kill rules; when one is missing, the
        /// Attributes lookup yields null and reading Value throws.
        /// </summary>
        private void LoadOptions()
        {
            // The name must equal the embedded resource's full manifest name;
            // GetManifestResourceStream returns null for an unknown name.
            Stream s = GetType().Assembly.GetManifestResourceStream("Talrovel.Core.Schemagenerator.ClassicPipework.ConvertOptions.xml");
            options.Load(s);
            s.Close();

            // Numbers in the options are parsed with English-US conventions, so 0.1 reads as one
            // tenth on a machine of any culture.
            var cultureInfo = new CultureInfo("EN-us");

            SymbolInfos.Clear();
            foreach (XmlNode symInfoNode in options.SelectNodes("convertoptions/symbols/cpwsymbol"))
            {
                var newInfo = new SymbolInfo();
                // The id is stored upper-case, and FindSymbolInfo upper-cases the searched id too,
                // so CPW symbol ids match regardless of case.
                newInfo.ID = symInfoNode.Attributes["id"].Value.ToUpper();

                // dir0 to dir3 give the rotation in degrees for CPW directions 0 to 3, defaulting
                // to 0, 90, 180 and 270. HasConnection and ConvertSymbols act on the values 0, 90,
                // 180 and 270 only.
                if (symInfoNode.Attributes["dir0"] != null)
                    newInfo.dir0 = int.Parse(symInfoNode.Attributes["dir0"].Value, cultureInfo);
                else
                    newInfo.dir0 = 0;

                if (symInfoNode.Attributes["dir1"] != null)
                    newInfo.dir1 = int.Parse(symInfoNode.Attributes["dir1"].Value, cultureInfo);
                else
                    newInfo.dir1 = 90;

                if (symInfoNode.Attributes["dir2"] != null)
                    newInfo.dir2 = int.Parse(symInfoNode.Attributes["dir2"].Value, cultureInfo);
                else
                    newInfo.dir2 = 180;

                if (symInfoNode.Attributes["dir3"] != null)
                    newInfo.dir3 = int.Parse(symInfoNode.Attributes["dir3"].Value, cultureInfo);
                else
                    newInfo.dir3 = 270;

                // vertyFix is the offset from a cell's top edge at which ConvertPipes ends a
                // vertical run in front of this symbol.
                if (symInfoNode.Attributes["vertyfix"] != null)
                    newInfo.vertyFix = double.Parse(symInfoNode.Attributes["vertyfix"].Value, cultureInfo);
                else
                    newInfo.vertyFix = 0.0;

                // With middleconnect, ConvertPipes ends or starts runs at the cell centre instead
                // of its edge. Only the text TRUE, in any case, turns it on.
                if (symInfoNode.Attributes["middleconnect"] != null)
                    newInfo.middleconnect = symInfoNode.Attributes["middleconnect"].Value.ToUpper() == "TRUE";
                else
                    newInfo.middleconnect = false;

                // Each upwsymbol node names a library component to place for this CPW symbol. It
                // can be limited to one UPW layer (upper-cased, default ALL) and to one CPW
                // direction (-1 means any).
                foreach (XmlNode upwSymbolNode in symInfoNode.SelectNodes("upwsymbol"))
                {
                    var upwInfo = new UPWSymbolInfo();

                    upwInfo.ID = upwSymbolNode.Attributes["id"].Value;

                    if (upwSymbolNode.Attributes["layer"] != null)
                        upwInfo.Layer = upwSymbolNode.Attributes["layer"].Value.ToUpper();
                    else
                        upwInfo.Layer = "ALL";

                    if (upwSymbolNode.Attributes["direction"] != null)
                        upwInfo.direction = int.Parse(upwSymbolNode.Attributes["direction"].Value, cultureInfo);
                    else
                        upwInfo.direction = -1;

                    // x, y and rot offset and turn the component relative to the cell centre;
                    // ConvertSymbols rotates the offset before applying it.
                    if (upwSymbolNode.Attributes["x"] != null)
                        upwInfo.x = double.Parse(upwSymbolNode.Attributes["x"].Value, cultureInfo);
                    else
                        upwInfo.x = 0.0;

                    if (upwSymbolNode.Attributes["y"] != null)
                        upwInfo.y = double.Parse(upwSymbolNode.Attributes["y"].Value, cultureInfo);
                    else
                        upwInfo.y = 0.0;

                    if (upwSymbolNode.Attributes["rot"] != null)
                        upwInfo.rot = double.Parse(upwSymbolNode.Attributes["rot"].Value, cultureInfo);
                    else
                        upwInfo.rot = 0.0;

                    // When there are several connections nodes, each overwrites the one before, so
                    // the last wins. Without any, Connections stays null, and HasConnection then
                    // finds no sides for this entry.
                    foreach (XmlNode connectionNode in upwSymbolNode.SelectNodes("connections"))
                    {
                        ConnectionInfo conInfo = new ConnectionInfo();

                        conInfo.Layer = "ALL";
                        if (connectionNode.Attributes["layer"] != null)
                            conInfo.Layer = connectionNode.Attributes["layer"].Value.ToUpper();

                        // A side counts as connected only when its attribute is present and reads
                        // TRUE in any case.
                        conInfo.Top = connectionNode.Attributes["top"] != null &&
                           connectionNode.Attributes["top"].Value.ToUpper() == "TRUE";

                        conInfo.Bottom = connectionNode.Attributes["bottom"] != null &&
                                         connectionNode.Attributes["bottom"].Value.ToUpper() == "TRUE";

                        conInfo.Left = connectionNode.Attributes["left"] != null &&
                           connectionNode.Attributes["left"].Value.ToUpper() == "TRUE";

                        conInfo.Right = connectionNode.Attributes["right"] != null &&
                           connectionNode.Attributes["right"].Value.ToUpper() == "TRUE";


                        upwInfo.Connections = conInfo;

                    }




                    newInfo.UPWSymbols.Add(upwInfo);
                }

                // pipes nodes describe short pipe pieces that ConvertSymbols draws around the
                // symbol. Their connections also take part in HasConnection.
                foreach (XmlNode upwPipesInfoNode in symInfoNode.SelectNodes("pipes"))
                {
                    var upwPipesInfo = new UPWPipeInfo();

                    // A direction of -1 lets this entry match every CPW direction.
                    if (upwPipesInfoNode.Attributes["direction"] != null)
                        upwPipesInfo.direction = int.Parse(upwPipesInfoNode.Attributes["direction"].Value, cultureInfo);
                    else
                        upwPipesInfo.direction = -1;


                    // As for upwsymbol, only the last connections node is kept.
                    foreach (XmlNode connectionNode in upwPipesInfoNode.SelectNodes("connections"))
                    {
                        ConnectionInfo conInfo = new ConnectionInfo();

                        conInfo.Layer = "ALL";
                        if (connectionNode.Attributes["layer"] != null)
                            conInfo.Layer = connectionNode.Attributes["layer"].Value.ToUpper();

                        conInfo.Top = connectionNode.Attributes["top"] != null &&
                           connectionNode.Attributes["top"].Value.ToUpper() == "TRUE";

                        conInfo.Bottom = connectionNode.Attributes["bottom"] != null &&
                                         connectionNode.Attributes["bottom"].Value.ToUpper() == "TRUE";

                        conInfo.Left = connectionNode.Attributes["left"] != null &&
                           connectionNode.Attributes["left"].Value.ToUpper() == "TRUE";

                        conInfo.Right = connectionNode.Attributes["right"] != null &&
                           connectionNode.Attributes["right"].Value.ToUpper() == "TRUE";

                        upwPipesInfo.Connections = conInfo;
                    }

                    // Pipe end points are offsets from the cell centre, with y growing downward as
                    // in the CPW grid; a missing coordinate counts as 0.
                    foreach (XmlNode upwPipeNode in upwPipesInfoNode.SelectNodes("pipe"))
                    {
                        var pipe = new UPWPipe();

                        if (upwPipeNode.Attributes["x1"] != null)
                            pipe.x1 = double.Parse(upwPipeNode.Attributes["x1"].Value, cultureInfo);
                        else
                            pipe.x1 = 0.0;

                        if (upwPipeNode.Attributes["y1"] != null)
                            pipe.y1 = double.Parse(upwPipeNode.Attributes["y1"].Value, cultureInfo);
                        else
                            pipe.y1 = 0.0;

                        if (upwPipeNode.Attributes["x2"] != null)
                            pipe.x2 = double.Parse(upwPipeNode.Attributes["x2"].Value, cultureInfo);
                        else
                            pipe.x2 = 0.0;

                        if (upwPipeNode.Attributes["y2"] != null)
                            pipe.y2 = double.Parse(upwPipeNode.Attributes["y2"].Value, cultureInfo);
                        else
                            pipe.y2 = 0.0;

                        // An empty layer means the layer being converted. Otherwise the
                        // upper-cased value is used as a UPW layer id of the same trade.
                        if (upwPipeNode.Attributes["layer"] != null)
                            pipe.Layer = upwPipeNode.Attributes["layer"].Value.ToUpper();
                        else
                            pipe.Layer = string.Empty;

                        upwPipesInfo.pipes.Add(pipe);
                    }

                    newInfo.UPWPipes.Add(upwPipesInfo);
                }

                SymbolInfos.Add(newInfo);
            }

            // Each kill rule says that a symbol with id ID on layer LayerID (ALL for any layer)
            // removes a symbol with id KillID on UPW layer KillLayerID. The target cell lies x and
            // y grid cells away.
            KillInfos.Clear();
            foreach (XmlNode symInfoNode in options.SelectNodes("convertoptions/killing_symbols/symbol"))
            {
                var newInfo = new KillInfo();
                newInfo.ID = symInfoNode.Attributes["id"].Value.ToUpper();

                if (symInfoNode.Attributes["layer"] != null)
                    newInfo.LayerID = symInfoNode.Attributes["layer"].Value.ToUpper();
                else
                    newInfo.LayerID = "ALL";

                newInfo.KillID = symInfoNode.Attributes["kill"].Value.ToUpper();
                newInfo.KillLayerID = symInfoNode.Attributes["klayer"].Value.ToUpper();

                // Offsets are whole grid cells parsed as integers, so a value like 0.5 fails to
                // parse.
                newInfo.x = int.Parse(symInfoNode.Attributes["x"].Value, cultureInfo);
                newInfo.y = int.Parse(symInfoNode.Attributes["y"].Value, cultureInfo);

                KillInfos.Add(newInfo);
            }
        }

        /// <summary>
        /// Describes one component placement rule of a SymbolInfo. Layer is ALL or an upper-cased
        /// UPW layer id; direction is -1 or a CPW direction.
        /// </summary>
        private class UPWSymbolInfo
        {
            public string ID;
            public string Layer;
            public int direction;
            public double x;
            public double y;
            public double rot;
            public ConnectionInfo Connections;
        }

        /// <summary>
        /// Describes a group of pipe pieces plus optional connection sides, selected by direction
        /// in the same way as UPWSymbolInfo.
        /// </summary>
        private class UPWPipeInfo
        {
            public readonly List<UPWPipe> pipes = new List<UPWPipe>();
            public int direction;
            public ConnectionInfo Connections;
        }

        /// <summary>
        /// Describes one pipe piece with end points relative to the cell centre; an empty Layer
        /// means the current layer.
        /// </summary>
        private class UPWPipe
        {
            public string Layer;
            public double x1;
            public double x2;
            public double y1;
            public double y2;
        }

        /// <summary>
        /// Says which sides of an unrotated symbol accept a pipe; HasConnection turns these sides
        /// by the symbol's rotation.
        /// </summary>
        private class ConnectionInfo
        {
            public bool Bottom;
            public string Layer;
            public bool Left;
            public bool Right;
            public bool Top;
        }

        /// <summary>
        /// Holds all options for one CPW symbol id: the rotation for each direction, the pipe
        /// tracing adjustments, and the placement and pipe rules.
        /// </summary>
        private class SymbolInfo
        {
            public readonly List<UPWPipeInfo> UPWPipes = new List<UPWPipeInfo>();
            public readonly List<UPWSymbolInfo> UPWSymbols = new List<UPWSymbolInfo>();
            public string ID;
            public int dir0;
            public int dir1;
            public int dir2;
            public int dir3;
            public bool middleconnect;
            public double vertyFix;
        }

        /// <summary>
        /// Holds one parsed kill rule. Its ids are upper-cased here but compared case-insensitively
        /// in KillSymbols.
        /// </summary>
        private class KillInfo
        {
            public string ID;
            public string KillID;
            public string KillLayerID;
            public string LayerID;
            public int x;
            public int y;
        }

        /// <summary>
        /// Maps a CPW trade number to its UPW id through the trade node with that cpwid. Returns an
        /// empty string when no node matches; a matching node without upwid makes the Value access
        /// throw.
        /// </summary>
        private string GetTradeID(int trade)
        {
            XmlNode tradeNode = options.SelectSingleNode(string.Format("convertoptions/trades/trade[attribute::cpwid=\"{0}\"]", trade));
            if (tradeNode != null)
            {
                return tradeNode.Attributes["upwid"].Value;
            }

            return string.Empty;
        }

        /// <summary>
        /// Finds the trade node by UPW id, then the layer node by CPW layer number. If either
        /// lookup fails, the result is an empty string, which every caller treats as an unmapped
        /// layer.
        /// </summary>
        private string GetLayerID(string trade, int layer)
        {
            XmlNode tradeNode = options.SelectSingleNode(string.Format("convertoptions/trades/trade[attribute::upwid=\"{0}\"]", trade));
            if (tradeNode != null)
            {
                XmlNode layerN = tradeNode.SelectSingleNode(string.Format("layers/layer[attribute::cpwid=\"{0}\"]", layer));
                if (layerN != null)
                {
                    return layerN.Attributes["upwid"].Value;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Adds one straight pipe or line object between two points given in CPW orientation. A
        /// length of -1 marks a run without a measured length.
        /// </summary>
        private void CreateUPWPipe(UPWLayer layer, double x1, double y1, double x2, double y2, double length,
                                   int angle45, int angle90, string symID)
        {
            // The end points are compared after conversion to decimal, which keeps at most 15
            // significant digits. Points that differ only by double rounding, such as 0.1 * 3 and
            // 0.3, therefore count as equal, and no zero-length object is added.
            var x1d = (decimal)x1;
            var y1d = (decimal)y1;
            var x2d = (decimal)x2;
            var y2d = (decimal)y2;

            if (x1d == x2d && y1d == y2d)
                return;

            var sd = UPWObjectDataType.SectionData;
            // Without a measured length, the object is auto-measured and any angle counts are
            // dropped. For example, length -1 with angle45 2 becomes AutoMeasuring with length 0
            // and both angles 0.
            if (length == -1)
            {
                sd = UPWObjectDataType.AutoMeasuring;
                angle45 = 0;
                angle90 = 0;
                length = 0;
            }

            // -1 means no value was collected; it becomes 0 so that only real counts are stored.
            if (angle45 == -1)
                angle45 = 0;

            if (angle90 == -1)
                angle90 = 0;

            // Rohdecke_Linie runs come from the same layer 0 cells as GeschossLinie, so this 0.1
            // shift in CPW y keeps the two sets of lines from coinciding.
            if (symID == "Rohdecke_Linie")
            {
                y1 += 0.1;
                y2 += 0.1;
            }

            // The object sits at the midpoint with y negated. For example, (0.1, 0.5) to (0.9,
            // 0.5) gives the position (0.5, -0.5).
            var upwObject = new UPWObject(layer, Guid.NewGuid().ToString(), symID, symID, (x1 + x2) / 2, (-y1 - y2) / 2,
                                          0, 0, 0, 0, 0, 0, 0, sd, length, angle45, angle90, string.Empty);

            // Each end gets a NEUTRAL connection point, with y negated like the position.
            upwObject.ConnectionList.Add(new UPWConnection(upwObject, x1, -y1, 0, "NEUTRAL", "SELF", 0));
            upwObject.ConnectionList.Add(new UPWConnection(upwObject, x2, -y2, 0, "NEUTRAL", "SELF", 0));

            layer.Objects.Add(upwObject);
        }

        /// <summary>
        /// Says whether the symbol described by info, placed with the given CPW direction, has a
        /// pipe connection on side type of its cell. The sides come from the last matching
        /// upwsymbol entry, replaced by the last matching pipes entry. They are then turned by the
        /// rotation k that belongs to that direction.
        /// </summary>
        private bool HasConnection(SymbolInfo info, ConnectionType type, string layer, int direction)
        {
            if (info == null)
                return false;
            ConnectionInfo con = null;
            // The layer comparison upper-cases the UPW layer id to match the upper-cased option
            // values.
            foreach (var ui in info.UPWSymbols)
            {
                if (ui.Layer == "ALL" || ui.Layer == layer.ToUpper())
                    con = ui.Connections;
            }

            var newDirection = -1;
            // A pipes entry that matches the direction replaces the sides taken from the symbol
            // entries, so pipe rules take precedence over placement rules.
            foreach (var ui in info.UPWPipes)
            {
                if (ui.direction == -1 || ui.direction == direction)
                {
                    con = ui.Connections;
                    newDirection = ui.direction;
                }
            }

            if (newDirection != -1)
            {
                direction = newDirection;
            }

            if (con == null)
            {
                return false;
            }

            // Directions outside 0 to 3 fall back to rotation 0, which uses the sides as
            // configured.
            int k;
            switch (direction)
            {
                case 0:
                    k = info.dir0;
                    break;
                case 1:
                    k = info.dir1;
                    break;
                case 2:
                    k = info.dir2;
                    break;
                case 3:
                    k = info.dir3;
                    break;
                default:
                    k = 0;
                    break;
            }
            // Maps the side asked for back to the unrotated side. For example, with k 90 a
            // configured Right side answers for top, Top for left, Left for bottom and Bottom for
            // right. Any k other than 0, 90, 180 or 270 gives false for every side.
            switch (type)
            {
                case ConnectionType.top:
                    return (con.Top && k == 0) ||
                           (con.Left && k == 270) ||
                           (con.Bottom && k == 180) ||
                           (con.Right && k == 90);
                case ConnectionType.bottom:
                    return (con.Bottom && k == 0) ||
                           (con.Right && k == 270) ||
                           (con.Top && k == 180) ||
                           (con.Left && k == 90);
                case ConnectionType.left:
                    return (con.Left && k == 0) ||
                           (con.Bottom && k == 270) ||
                           (con.Right && k == 180) ||
                           (con.Top && k == 90);
                case ConnectionType.right:
                    return (con.Right && k == 0) ||
                           (con.Top && k == 270) ||
                           (con.Left && k == 180) ||
                           (con.Bottom && k == 90);
                default:
                    return false;
            }
        }

        /// <summary>
        /// Convert the pipes inside the cpw
        /// </summary>
        private void ConvertPipes(CPWDocument cpw, CPWLayer cpwlayer, UPWLayer upwlayer, string convertnode, string symID)
        {
            // The run state is shared by both passes: a run is open while pipeStarted is true and
            // goes from (startx, starty) to the point where it is closed. Coordinates are grid
            // index times 0.2, and adding 0.1 reaches a cell centre.
            double startx = 0, starty = 0, endx = 0, endy = 0;
            bool pipeStarted = false;
            int y;
            int x;

            // In the horizontal pass, each row is scanned from left to right, and an open run is
            // closed before its row ends, so a pipe never wraps into the next row.
            for (y = 0; y < cpw.YSize; y++)
            {
                var symbolID = symID;
                SymbolInfo last = null;

                // Length and angle counts are summed over the symbols of the open run and passed
                // to CreateUPWPipe when it closes; -1 means nothing has been collected yet.
                double length = -1;
                int angle45 = -1;
                int angle90 = -1;
                if (pipeStarted)
                {
                    endx = (cpw.XSize - 1) * 0.2;
                    endy = ((y - 1) * 0.2) + 0.1;
                    CreateUPWPipe(upwlayer, startx, starty, endx, endy, length, angle45, angle90,
                                         symbolID);
                    pipeStarted = false;
                    length = -1;
                    angle45 = -1;
                    angle90 = -1;
                }

                for (x = 0; x < cpw.XSize; x++)
                {
                    // The checks below are applied to each cell in this order, and one cell can
                    // both close a run and open another. The right-connection and start cases end
                    // the cell's processing with continue.
                    CPWSymbol sym = cpwlayer.GetSymbol(x, y);
                    SymbolInfo info = null;
                    // An empty cell closes the run at its left edge; for example, an empty cell at
                    // x 5 ends the run at 1.0.
                    if (pipeStarted && sym == null)
                    {
                        endx = ((x) * 0.2);
                        endy = ((y) * 0.2) + 0.1;
                        CreateUPWPipe(upwlayer, startx, starty, endx, endy, length, angle45, angle90,
                                     symbolID);
                        pipeStarted = false;
                        length = -1;
                        angle45 = -1;
                        angle90 = -1;
                    }

                    if (sym != null)
                    {
                        // Values are summed per run, so symbols with lengths 2 and 3 in one run
                        // give 5; -1 values are ignored.
                        if (sym.Length != -1)
                        {
                            if (length == -1)
                                length = sym.Length;
                            else
                                length += sym.Length;
                        }

                        if (sym.Angle45 != -1)
                        {
                            if (angle45 == -1)
                                angle45 = sym.Angle45;
                            else
                                angle45 += sym.Angle45;
                        }

                        if (sym.Angle90 != -1)
                        {
                            if (angle90 == -1)
                                angle90 = sym.Angle90;
                            else
                                angle90 += sym.Angle90;
                        }

                        // info is reset to null for each cell, so an empty cell leaves last null
                        // for the cell after it.
                        info = FindSymbolInfo(sym.ID);

                        // A continue symbol whose options node has a symid switches the run to
                        // that symbol id. The current run closes at this cell's left edge, or at
                        // its centre with middleconnect, and a new run with the new id starts
                        // here.
                        if (IsInSymbols(sym, convertnode + "/horizontal/continueids"))
                        {
                            string cID = symbolID;

                            var newSym = options.SelectSingleNode(string.Format("convertoptions/{0}/horizontal/continueids/symbol[attribute::id=\"{1}\" and attribute::direction=\"{2}\"]",
                                                                   convertnode, sym.ID, sym.Direction));
                            if (newSym != null && newSym.Attributes["symid"] != null)
                            {
                                cID = newSym.Attributes["symid"].Value;
                            }

                            if (cID != symbolID)
                            {
                                if (pipeStarted)
                                {
                                    endx = (x) * 0.2;
                                    endy = (y * 0.2) + 0.1;
                                    info = FindSymbolInfo(sym.ID);
                                    if (info != null && info.middleconnect)
                                        endx += 0.1;
                                    CreateUPWPipe(upwlayer, startx, starty, endx, endy, length, angle45, angle90,
                                                 symbolID);
                                    length = -1;
                                    angle45 = -1;
                                    angle90 = -1;
                                }
                                // The new run starts at the left edge, moved back 0.1 when the
                                // previous cell's symbol has middleconnect. For x 4 that gives
                                // 0.7, the centre of cell 3, where a run in front of it could have
                                // ended.
                                startx = (x) * 0.2;
                                starty = ((y) * 0.2) + 0.1;
                                if (last != null && last.middleconnect)
                                    startx -= 0.1;
                                pipeStarted = true;
                                symbolID = cID;
                            }
                        }

                        // A stop symbol ends the run at its cell centre. With no open run, it
                        // still draws the half-cell piece from its left edge to its centre; for x
                        // 2 that is 0.4 to 0.5.
                        if (IsInSymbols(sym, convertnode + "/horizontal/stopids"))
                        {
                            endx = ((x) * 0.2) + 0.1;
                            endy = (y * 0.2) + 0.1;

                            if (!pipeStarted)
                            {
                                startx = ((x) * 0.2);
                                starty = ((y) * 0.2) + 0.1;
                                if (last != null && last.middleconnect)
                                    startx -= 0.1;
                            }
                            CreateUPWPipe(upwlayer, startx, starty, endx, endy, length, angle45, angle90,
                                 symbolID);
                            pipeStarted = false;
                            length = -1;
                            angle45 = -1;
                            angle90 = -1;
                        }

                        // A symbol open on its left side ends the run at its left edge, or at its
                        // centre with middleconnect. With no open run, the start equals the end
                        // unless one of the middleconnect shifts applies, and CreateUPWPipe then
                        // drops the zero-length pipe.
                        if (HasConnection(info, ConnectionType.left, upwlayer.ID, sym.Direction))
                        {
                            endx = (x) * 0.2;
                            endy = ((y) * 0.2) + 0.1;
                            if (info.middleconnect)
                                endx += 0.1;
                            if (!pipeStarted)
                            {
                                startx = ((x) * 0.2);
                                starty = ((y) * 0.2) + 0.1;
                                if (last != null && last.middleconnect)
                                    startx -= 0.1;
                            }

                            CreateUPWPipe(upwlayer, startx, starty, endx, endy, length, angle45, angle90,
                                 symbolID);
                            pipeStarted = false;
                            length = -1;
                            angle45 = -1;
                            angle90 = -1;
                        }

                        // A symbol open on its right side closes any open run at its left edge and
                        // starts a new run at its right edge, or at its centre with middleconnect;
                        // for x 3 the start is 0.8, or 0.7 with middleconnect.
                        if (HasConnection(info, ConnectionType.right, upwlayer.ID, sym.Direction))
                        {
                            if (pipeStarted)
                            {
                                endx = ((x) * 0.2);
                                endy = ((y) * 0.2) + 0.1;
                                CreateUPWPipe(upwlayer, startx, starty, endx, endy, length, angle45, angle90,
                                     symbolID);
                                pipeStarted = false;
                            }
                            startx = ((x) * 0.2);
                            starty = ((y) * 0.2) + 0.1;
                            if (info.middleconnect)
                                startx += 0.1;
                            else
                                startx += 0.2;

                            pipeStarted = true;
                            // continue skips the remaining checks for this cell and also the last
                            // and counter updates at the end of the loop body.
                            continue;
                        }

                        // A start symbol closes any open run at its left edge and begins a new run
                        // at its own centre.
                        if (IsInSymbols(sym, convertnode + "/horizontal/startids"))
                        {
                            if (pipeStarted)
                            {
                                endx = ((x) * 0.2);
                                endy = ((y) * 0.2) + 0.1;
                                CreateUPWPipe(upwlayer, startx, starty, endx, endy, length, angle45, angle90,
                                     symbolID);
                                pipeStarted = false;
                                length = -1;
                                angle45 = -1;
                                angle90 = -1;
                            }
                            startx = ((x) * 0.2) + 0.1;
                            starty = ((y) * 0.2) + 0.1;
                            pipeStarted = true;
                            continue;
                        }

                        // Any other symbol that is not listed as continuing the run ends it at its
                        // left edge, or at its centre with middleconnect.
                        if (pipeStarted && !IsInSymbols(sym, convertnode + "/horizontal/continueids"))
                        {
                            endx = (x) * 0.2;
                            endy = ((y) * 0.2) + 0.1;
                            info = FindSymbolInfo(sym.ID);
                            if (info != null && info.middleconnect)
                                endx += 0.1;

                            CreateUPWPipe(upwlayer, startx, starty, endx, endy, length, angle45, angle90,
                                 symbolID);
                            pipeStarted = false;
                            length = -1;
                            angle45 = -1;
                            angle90 = -1;
                        }

                        // A continue symbol with no open run starts one at its left edge, moved
                        // back 0.1 after a neighbour with middleconnect.
                        if (!pipeStarted && IsInSymbols(sym, convertnode + "/horizontal/continueids"))
                        {
                            startx = ((x) * 0.2);
                            starty = ((y) * 0.2) + 0.1;
                            if (last != null && last.middleconnect)
                                startx -= 0.1;
                            pipeStarted = true;
                        }
                    }
                    // last lets the next cell adjust its start to this symbol's middleconnect. The
                    // counters are cleared while no run is open, so a new run sums only its own
                    // symbols.
                    last = info;
                    if (!pipeStarted)
                    {
                        length = -1;
                        angle45 = -1;
                        angle90 = -1;
                    }
                }
                // A run that is still open at the end of a row is closed there with its totals.
                if (pipeStarted)
                {
                    endx = (cpw.XSize - 1) * 0.2;
                    endy = (y * 0.2) + 0.1;
                    CreateUPWPipe(upwlayer, startx, starty, endx, endy, length, angle45, angle90,
                                         symbolID);
                    pipeStarted = false;
                }
            }

            // The vertical pass repeats the same scheme column by column with x and y swapped.
            // Runs lie on the column centre x*0.2+0.1 and use top and bottom edges and top and
            // bottom connections.
            startx = 0;
            starty = 0;
            endx = 0;
            endy = 0;
            pipeStarted = false;

            for (x = 0; x < cpw.XSize; x++)
            {
                var symbolID = symID;
                SymbolInfo last = null;

                double length = -1;
                int angle45 = -1;
                int angle90 = -1;

                // A run that is still open when a column begins is closed at the bottom edge of the
                // previous column, so it never spans two columns.
                if (pipeStarted)
                {
                    endx = ((x - 1) * 0.2) + 0.1;
                    endy = ((cpw.YSize - 1) * 0.2);
                    CreateUPWPipe(upwlayer, startx, starty, endx, endy, length, angle45, angle90,
                                         symbolID);
                    pipeStarted = false;
                    length = -1;
                    angle45 = -1;
                    angle90 = -1;
                }

                for (y = 0; y < cpw.YSize; y++)
                {
                    CPWSymbol sym = cpwlayer.GetSymbol(x, y);
                    SymbolInfo info = null;
                    if (pipeStarted && sym == null)
                    {
                        endx = ((x) * 0.2) + 0.1;
                        endy = ((y) * 0.2);
                        CreateUPWPipe(upwlayer, startx, starty, endx, endy, length, angle45, angle90,
                                     symbolID);
                        pipeStarted = false;
                        length = -1;
                        angle45 = -1;
                        angle90 = -1;
                    }

                    // Unlike the horizontal pass, this pass keeps the first value other than -1
                    // for each counter and never sums.
                    if (sym != null)
                    {
                        if (length == -1)
                            length = sym.Length;

                        if (angle45 == -1)
                            angle45 = sym.Angle45;

                        if (angle90 == -1)
                            angle90 = sym.Angle90;

                        info = FindSymbolInfo(sym.ID);

                        // Performs the same symbol id switch as the horizontal pass, closing at
                        // the top edge (or the centre after a middleconnect symbol) and restarting
                        // in this cell.
                        if (IsInSymbols(sym, convertnode + "/vertical/continueids"))
                        {
                            string cID = symbolID;
                            var newSym = options.SelectSingleNode(string.Format("convertoptions/{0}/vertical/continueids/symbol[attribute::id=\"{1}\" and attribute::direction=\"{2}\"]",
                                                                       convertnode, sym.ID, sym.Direction));
                            if (newSym != null && newSym.Attributes["symid"] != null)
                            {
                                cID = newSym.Attributes["symid"].Value;
                            }

                            if (cID != symbolID)
                            {
                                if (pipeStarted)
                                {
                                    endx = ((x) * 0.2) + 0.1;
                                    endy = (y) * 0.2;
                                    info = FindSymbolInfo(sym.ID);
                                    if (info != null && info.middleconnect)
                                        endy += 0.1;
                                    CreateUPWPipe(upwlayer, startx, starty, endx, endy, length, angle45, angle90,
                                                 symbolID);
                                    length = -1;
                                    angle45 = -1;
                                    angle90 = -1;
                                }
                                startx = ((x) * 0.2) + 0.1;
                                starty = (y) * 0.2;
                                if (last != null && last.middleconnect)
                                    starty -= 0.1;
                                symbolID = cID;
                                pipeStarted = true;
                            }
                        }

                        // A stop symbol ends the run at the cell centre. Without an open run, it
                        // draws from its top edge; for y 2 that is 0.4 to 0.5.
                        if (IsInSymbols(sym, convertnode + "/vertical/stopids"))
                        {
                            endx = ((x) * 0.2) + 0.1;
                            endy = (y * 0.2) + 0.1;

                            if (!pipeStarted)
                            {
                                startx = ((x) * 0.2) + 0.1;
                                starty = ((y) * 0.2);
                                if (last != null && last.middleconnect)
                                    starty -= 0.1;
                            }
                            CreateUPWPipe(upwlayer, startx, starty, endx, endy, length, angle45, angle90,
                                 symbolID);
                            pipeStarted = false;
                            length = -1;
                            angle45 = -1;
                            angle90 = -1;
                        }

                        // A connection on the top side ends the run at the cell's top edge, or at
                        // its centre with middleconnect.
                        if (HasConnection(info, ConnectionType.top, upwlayer.ID, sym.Direction))
                        {
                            endx = ((x) * 0.2) + 0.1;
                            endy = ((y) * 0.2);
                            if (info.middleconnect)
                                endy += 0.1;
                            if (!pipeStarted)
                            {

                                startx = ((x) * 0.2) + 0.1;
                                starty = ((y) * 0.2);
                                if (last != null && last.middleconnect)
                                    starty -= 0.1;
                            }

                            CreateUPWPipe(upwlayer, startx, starty, endx, endy, length, angle45, angle90,
                                 symbolID);
                            pipeStarted = false;
                            length = -1;
                            angle45 = -1;
                            angle90 = -1;
                        }

                        // A connection on the bottom side closes any open run at the top edge and
                        // starts a new one at the bottom edge, or at the centre with
                        // middleconnect; for y 3 the start is 0.8, or 0.7 with middleconnect.
                        if (HasConnection(info, ConnectionType.bottom, upwlayer.ID, sym.Direction))
                        {
                            if (pipeStarted)
                            {
                                endx = ((x) * 0.2) + 0.1;
                                endy = ((y) * 0.2);
                                CreateUPWPipe(upwlayer, startx, starty, endx, endy, length, angle45, angle90,
                                     symbolID);
                                pipeStarted = false;
                                length = -1;
                                angle45 = -1;
                                angle90 = -1;
                            }
                            startx = ((x) * 0.2) + 0.1;
                            starty = ((y) * 0.2);
                            if (info.middleconnect)
                                starty += 0.1;
                            else
                                starty += 0.2;

                            pipeStarted = true;
                            continue;
                        }

                        // A start symbol closes any open run at its top edge and starts a new run
                        // at its centre.
                        if (IsInSymbols(sym, convertnode + "/vertical/startids"))
                        {
                            if (pipeStarted)
                            {
                                endx = ((x) * 0.2) + 0.1;
                                endy = ((y) * 0.2);
                                CreateUPWPipe(upwlayer, startx, starty, endx, endy, length, angle45, angle90,
                                     symbolID);
                                pipeStarted = false;
                                length = -1;
                                angle45 = -1;
                                angle90 = -1;
                            }
                            startx = ((x) * 0.2) + 0.1;
                            starty = ((y) * 0.2) + 0.1;
                            pipeStarted = true;
                            continue;
                        }

                        // Other symbols end the run at the top edge plus the symbol's vertyFix,
                        // and 0.1 further with middleconnect. For example, y 4 with vertyFix 0.05
                        // ends at 0.85, or at 0.95 with middleconnect.
                        if (pipeStarted && !IsInSymbols(sym, convertnode + "/vertical/continueids"))
                        {
                            endx = ((x) * 0.2) + 0.1;
                            endy = (y) * 0.2;
                            if (info != null)
                                endy = ((y) * 0.2) + info.vertyFix;
                            if (info != null && info.middleconnect)
                                endy += 0.1;

                            CreateUPWPipe(upwlayer, startx, starty, endx, endy, length, angle45, angle90,
                                 symbolID);
                            pipeStarted = false;
                            length = -1;
                            angle45 = -1;
                            angle90 = -1;
                        }

                        if (!pipeStarted && IsInSymbols(sym, convertnode + "/vertical/continueids"))
                        {
                            startx = ((x) * 0.2) + 0.1;
                            starty = ((y) * 0.2);
                            if (last != null && last.middleconnect)
                                starty -= 0.1;
                            pipeStarted = true;
                        }
                    }
                    // last and the counters are handled as in the horizontal pass.
                    last = info;
                    if (!pipeStarted)
                    {
                        length = -1;
                        angle45 = -1;
                        angle90 = -1;
                    }
                }
                // A run that is still open at the end of a column is closed there with its totals.
                if (pipeStarted)
                {
                    endx = (x * 0.2) + 0.1;
                    endy = (cpw.YSize - 1) * 0.2;
                    CreateUPWPipe(upwlayer, startx, starty, endx, endy, length, angle45, angle90,
                                         symbolID);
                    pipeStarted = false;
                }
            }
        }

        /// <summary>
        /// Searches linearly by upper-cased id and returns the first match, or null when the symbol
        /// has no options. Such a symbol has no connections in HasConnection and is skipped by
        /// ConvertSymbols.
        /// </summary>
        private SymbolInfo FindSymbolInfo(string id)
        {
            foreach (var info in SymbolInfos)
            {
                if (info.ID == id.ToUpper())
                    return info;
            }

            return null;
        }

        /// <summary>
        /// Places library components and symbol pipes for each grid cell whose symbol has options,
        /// row by row. Component positions and connection points are the cell centre plus offsets
        /// turned by the combined rotation. Components that the repository cannot supply are
        /// skipped.
        /// </summary>
        private void ConvertSymbols(CPWDocument cpw, CPWLayer cpwlayer, UPWLayer upwobjlayer, UPWLayer upwlayer, UPWTrade trade)
        {
            int y;
            int x;
            for (y = 0; y < cpw.YSize; y++)
            {
                for (x = 0; x < cpw.XSize; x++)
                {
                    var sym = cpwlayer.GetSymbol(x, y);

                    if (sym != null)
                    {
                        var info = FindSymbolInfo(sym.ID);
                        if (info != null)
                        {
                            // This is the cell centre in CPW orientation; cell (2, 3) gives (0.5,
                            // 0.7).
                            var posX = x * 0.2 + 0.1;
                            var posY = y * 0.2 + 0.1;
                            // Directions outside 0 to 3 keep rotation 0.
                            int actualRotation = 0;
                            switch (sym.Direction)
                            {
                                case 0:
                                    actualRotation = info.dir0;
                                    break;
                                case 1:
                                    actualRotation = info.dir1;
                                    break;
                                case 2:
                                    actualRotation = info.dir2;
                                    break;
                                case 3:
                                    actualRotation = info.dir3;
                                    break;
                            }

                            // Each matching upwsymbol entry adds its own object, so one CPW symbol
                            // can produce several.
                            foreach (var uInfo in info.UPWSymbols)
                            {
                                if (uInfo.Layer == "ALL" || uInfo.Layer == upwlayer.ID.ToUpper())
                                {
                                    if (uInfo.direction == -1 || uInfo.direction == sym.Direction)
                                    {
                                        double finalPosX = posX;
                                        double finalPosY = posY;

                                        // The combined rotation adds both angles modulo 360, so
                                        // dir 270 plus rot 180 gives 90; rot is truncated to a
                                        // whole number first.
                                        var uRot = (actualRotation + (int)uInfo.rot) % 360;

                                        // Turns the offset in y-down orientation. For example, x
                                        // 0.2 and y 0 at 90 subtract 0.2 from finalPosY. Any uRot
                                        // other than the four listed applies no offset at all.
                                        switch (uRot)
                                        {
                                            case 0:
                                                finalPosX += uInfo.x;
                                                finalPosY -= uInfo.y;
                                                break;
                                            case 90:
                                                finalPosX -= uInfo.y;
                                                finalPosY -= uInfo.x;
                                                break;
                                            case 180:
                                                finalPosX -= uInfo.x;
                                                finalPosY += uInfo.y;
                                                break;
                                            case 270:
                                                finalPosX += uInfo.y;
                                                finalPosY += uInfo.x;
                                                break;
                                        }

                                        IComponent component = null;

                                        try
                                        {
                                            component = _componentRepository.GetComponent(new ComponentId(uInfo.ID));
                                        }
                                        // No reaction to unknown Ids, because the library is allowed to hide some components
                                        catch
                                        {
                                        }

                                        // A null component, whether returned by the repository or
                                        // left by the catch, skips only this entry; the other
                                        // entries of the same symbol still run.
                                        if (component == null)
                                            continue;

                                        // Components whose symbol flags contain
                                        // insert_to_current_layer go to the converted layer
                                        // instead of the trade's OBJ layer.
                                        var insertLayer = upwobjlayer;
                                        if (component.Symbol.Flags.Contains("insert_to_current_layer"))
                                            insertLayer = upwlayer;

                                        // A CPW length of -1 means no measured section, so the
                                        // object is auto-measured.
                                        var dataType = UPWObjectDataType.AutoMeasuring;

                                        if (sym.Length != -1)
                                            dataType = UPWObjectDataType.SectionData;

                                        // The kind and id come from the component, and the
                                        // position has y negated; uRot is passed together with
                                        // them. Length and angle counts are passed unchanged, -1
                                        // included.
                                        var upwObject = new UPWObject(insertLayer, Guid.NewGuid().ToString(),
                                                                      component.ComponentKind.ToString(), component.Id.ToString(),
                                                                      finalPosX, -finalPosY, 0, 0, 0, uRot,
                                                                      0, 0, 0, dataType, sym.Length, sym.Angle45,
                                                                      sym.Angle90, string.Empty);
                                        insertLayer.Objects.Add(upwObject);

                                        // Connection points are read from the component graphics
                                        // with id schema. SingleOrDefault throws when several
                                        // graphics share that id, and the Elements access fails
                                        // when none has it.
                                        foreach (var element in component.Symbol.Graphics.SingleOrDefault(g => g.Id == "schema").Elements)
                                        {
                                            // This is an exact type check, so only elements of
                                            // type Connection itself, not of derived types, become
                                            // connection points.
                                            if (typeof(Connection) == element.GetType())
                                            {
                                                var conElement = (Connection)element;

                                                double cX = conElement.InsertionPoint.X;
                                                double cY = conElement.InsertionPoint.Y;
                                                // At 0, cY = -Y is subtracted after negation, so the
                                                // final UPW point is the object position plus the
                                                // library point as it is. For example, object (0.5,
                                                // -0.7) and point (0.1, 0.1) give (0.6, -0.6). The
                                                // other cases turn the point.
                                                switch (uRot)
                                                {
                                                    case 0:
                                                        cX = conElement.InsertionPoint.X;
                                                        cY = -conElement.InsertionPoint.Y;
                                                        break;
                                                    case 90:
                                                        cX = -conElement.InsertionPoint.Y;
                                                        cY = -conElement.InsertionPoint.X;
                                                        break;
                                                    case 180:
                                                        cX = -conElement.InsertionPoint.X;
                                                        cY = conElement.InsertionPoint.Y;
                                                        break;
                                                    case 270:
                                                        cX = conElement.InsertionPoint.Y;
                                                        cY = conElement.InsertionPoint.X;
                                                        break;
                                                }

                                                // Z, type, layer and geodetic height are copied from
                                                // the library connection.
                                                var upwCon = new UPWConnection(upwObject, finalPosX + cX, -finalPosY - cY,
                                                                               conElement.InsertionPoint.Z, conElement.TypeString, conElement.LayerString,
                                                                               conElement.GeodeticHeight);
                                                upwObject.ConnectionList.Add(upwCon);
                                            }
                                        }
                                    }
                                }
                            }

                            // Pipes entries that match the direction draw their pieces around the
                            // cell centre.
                            foreach (var uInfo in info.UPWPipes)
                            {
                                if (uInfo.direction == -1 || uInfo.direction == sym.Direction)
                                {
                                    foreach (var pipe in uInfo.pipes)
                                    {
                                        var x1 = pipe.x1;
                                        var y1 = pipe.y1;
                                        var x2 = pipe.x2;
                                        var y2 = pipe.y2;

                                        // Only entries for any direction (-1) are turned by the
                                        // symbol's rotation; entries for one direction are drawn
                                        // as written. At 90 a point (x, y) becomes (y, -x), so
                                        // (0.1, 0) becomes (0, -0.1). At 180 both signs flip, and
                                        // at 270 the point becomes (-y, x).
                                        if (uInfo.direction == -1)
                                        {
                                            switch (actualRotation)
                                            {
                                                case 90:
                                                {
                                                    var tX1 = x1;
                                                    x1 = y1;
                                                    y1 = -tX1;
                                                    var tX2 = x2;
                                                    x2 = y2;
                                                    y2 = -tX2;
                                                    break;
                                                }
                                                case 180:
                                                    x1 = -x1;
                                                    y1 = -y1;
                                                    x2 = -x2;
                                                    y2 = -y2;
                                                    break;
                                                case 270:
                                                {
                                                    var tX1 = x1;
                                                    x1 = -y1;
                                                    y1 = tX1;
                                                    var tX2 = x2;
                                                    x2 = -y2;
                                                    y2 = tX2;
                                                    break;
                                                }
                                            }
                                        }

                                        // A pipe with its own layer goes to the trade layer with
                                        // that upper-cased id.
                                        var insertLayer = upwlayer;
                                        if (pipe.Layer != string.Empty)
                                        {
                                            insertLayer = trade.Layers[pipe.Layer];
                                        }

                                        // Symbol pipes carry no length or angles (length -1) and
                                        // always use Rohr, whichever layer pass placed the symbol.
                                        CreateUPWPipe(insertLayer, posX + x1, posY + y1, posX + x2, posY + y2, -1, 0, 0, "Rohr");
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds a text object at the cell centre of each text on the layer. With transferRooms,
        /// only texts wrapped in $ are kept. Without it, every text is kept, and wrapped ones lose
        /// their $ signs.
        /// </summary>
        private void ConvertText(CPWDocument cpw, CPWLayer cpwlayer, UPWLayer upwlayer, bool transferRooms)
        {
            foreach (var txt in cpwlayer.TextList)
            {
                var tx = txt.XPos * 0.2 + 0.1;
                var ty = txt.YPos * 0.2 + 0.1;

                // Strips the $ delimiters from the CPW text itself, so the input document changes:
                // $A1$ becomes A1, and $$ becomes an empty text. A lone $ does not count as
                // wrapped.
                if (txt.Text.Length > 1 && txt.Text.StartsWith("$") && txt.Text.EndsWith("$"))
                {
                    txt.Text = txt.Text.Substring(1, txt.Text.Length - 2);
                }
                else if (transferRooms)
                    continue;

                // The text takes the slot that ConvertSymbols fills with the component id, and the
                // kind is text.
                var ob = new UPWObject(upwlayer, Guid.NewGuid().ToString(), "text", txt.Text,
                                       tx, -ty, 0, 0, 0, 0, 0, 0, 0,
                                      UPWObjectDataType.AutoMeasuring, -1, 0, 0,
                                      string.Empty);

                upwlayer.Objects.Add(ob);
            }
        }

        /// <summary>
        /// Clears cells of the given trade that kill rules name, working on the CPW grid so that
        /// later passes no longer see those symbols. Only killTrade is processed; the loop over
        /// cpw.Trades just finds it by reference.
        /// </summary>
        private void KillSymbols(CPWDocument cpw, CPWTrade killTrade)
        {
            foreach (var trade in cpw.Trades)
            {
                if (trade != killTrade)
                    continue;
                foreach (var layer in trade.Layers)
                {
                    for (var x = 0; x < cpw.XSize; x++)
                    {
                        for (var y = 0; y < cpw.YSize; y++)
                        {
                            var sym = layer.GetSymbol(x, y);

                            if (sym != null)
                            {
                                // Ids match case-insensitively. The layer rule must be ALL or
                                // equal this layer's UPW id, and that comparison is case-sensitive
                                // against the upper-cased option value.
                                foreach (var ki in KillInfos)
                                {
                                    if (ki.ID.ToLower() == sym.ID.ToLower())
                                    {
                                        if (ki.LayerID == "ALL" || ki.LayerID == GetLayerID(GetTradeID(trade.ID), layer.ID))
                                        {
                                            // The target cell is offset in whole cells; a symbol
                                            // at (4, 7) with x 0 and y 1 checks (4, 8).
                                            var finalPosX = x + ki.x;
                                            var finalPosY = y + ki.y;

                                            // Each layer of the trade whose UPW id equals klayer,
                                            // in any case, is checked at that cell.
                                            foreach (var tl in trade.Layers)
                                            {
                                                if (GetLayerID(GetTradeID(trade.ID), tl.ID).ToLower() == ki.KillLayerID.ToLower())
                                                {
                                                    var sToKill = tl.GetSymbol(finalPosX, finalPosY);

                                                    if (sToKill != null)
                                                    {
                                                        // Only a symbol with the kill id is removed; any
                                                        // other symbol in the target cell stays.
                                                        if (sToKill.ID.ToLower() == ki.KillID.ToLower())
                                                            tl.SetSymbol(finalPosX, finalPosY, null);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
