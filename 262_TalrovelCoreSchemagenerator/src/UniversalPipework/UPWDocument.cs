/*
 * Reads and writes the pipedata XML tree of trades, their layers, the objects placed in each layer
 * and each object's connection points. Load walks trade, layer, object and connection elements in
 * nesting order, builds each child with its parent already attached and adds it straight after
 * construction. Save walks the in-memory lists in the same order and rebuilds the elements with
 * matching attribute names. Numbers are parsed and written with the en-US culture, so the decimal
 * separator in the file is always a point. The trade and room lists are readonly and only cleared
 * and refilled, so references taken from Trades or Rooms stay valid across a Load.
 */
using System;
using System.Linq;
using System.Text;
using System.Xml;
using System.IO;
using System.Globalization;

namespace Talrovel.Core.Schemagenerator.UniversalPipework
{
    /// <summary>
    /// Universal Pipework document. This is the universal interface document for
    /// pipework objects (products) from different trades, being able to be
    /// merged into one pipework model document.
    /// </summary>
    public class UPWDocument
    {
        #region Properties

        /// <summary>
        /// Gets the trade list.
        /// </summary>
        /// <value>The trades.</value>
        public UPWTradeList Trades
        {
            get
            {
                return tradeList;
            }
        }

        /// <summary>
        /// Gets the room list.
        /// </summary>
        /// <value>The room list.</value>
        public UPWRoomList Rooms
        {
            get
            {
                return roomList;
            }
        }

        #endregion

        #region Fields

        private readonly UPWTradeList tradeList = new UPWTradeList();

        private readonly UPWRoomList roomList = new UPWRoomList();

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="UPWDocument"/> class.
        /// </summary>
        public UPWDocument()
        {

        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UPWDocument"/> class.
        /// </summary>
        /// <param name="filename">The filename.</param>
        public UPWDocument(string filename)
        {
            // If the file does not exist, Load returns at once and the document starts empty.
            Load(filename);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Convenience function, for getting double values from attributes, as
        /// some special characters might be invalid.
        /// </summary>
        /// <param name="node">The node.</param>
        /// <param name="atrname">The atrname.</param>
        /// <returns>The parsed value, or 0 if the attribute is missing.</returns>
        private static double GetDoubleAttribute(XmlNode node, string atrname)
        {
            // Make sure, all strings are parsed with English culture. This way,
            // format is the same all over the world.
            CultureInfo culture = new CultureInfo("EN-us");
            // A missing attribute yields 0.0, so an object without sx, sy or sz loads with a scale
            // component of 0, not 1; a present but malformed value makes double.Parse throw a
            // FormatException.
            double retValue = (node.Attributes[atrname] != null) ? double.Parse(node.Attributes[atrname].Value, culture) : 0.0;
            return retValue;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Loads the specified filename.
        /// </summary>
        /// <param name="filename">The filename.</param>
        protected void Load(string filename)
        {
            // A missing file is ignored silently, and because the lists are cleared only after
            // this check, any data already loaded stays in place.
            if (!File.Exists(filename))
                return;

            // Clear data.
            tradeList.Clear();
            roomList.Clear();

            // Load document.
            XmlDocument document = new XmlDocument();
            // With no resolver, the loader fetches no external DTD or entity that the file refers
            // to.
            document.XmlResolver = null;
            document.Load(filename);

            // Make sure, all strings are parsed with English culture. This way,
            // format is the same all over the world.
            CultureInfo culture = new CultureInfo("EN-us");

            // Fill list with objects.
            XmlNodeList nodelist_trades = document.SelectNodes("pipedata/trade");
            // The path is relative to the document node, so the root element must be pipedata; any
            // other root yields no trades and, since the lists were already cleared, an empty
            // document.
            foreach (XmlNode node_trade in nodelist_trades)
            {
                // The id attribute is required; its Value is read directly, so a missing one
                // throws a NullReferenceException and leaves the trades read so far in the list.
                UPWTrade uwTrade = new UPWTrade(node_trade.Attributes["id"].Value);
                tradeList.Add(uwTrade);

                // Load layer information.
                XmlNodeList nodelist_layers = node_trade.SelectNodes("layer");
                foreach (XmlNode node_layer in nodelist_layers)
                {
                    // The layer's type attribute becomes its ID; Save writes UPWLayer.ID back to
                    // the same attribute.
                    UPWLayer uwLayer = new UPWLayer(node_layer.Attributes["type"].Value);
                    uwTrade.Layers.Add(uwLayer);

                    // Load data objects.
                    XmlNodeList nodelist_objects = node_layer.SelectNodes("object");
                    foreach (XmlNode node_object in nodelist_objects)
                    {
                        // id, class and symid are required here and are read untrimmed; Save trims
                        // them before writing.
                        string id = node_object.Attributes["id"].Value;
                        string cls = node_object.Attributes["class"].Value;
                        string symid = node_object.Attributes["symid"].Value;

                        // Position, rotation and scale are optional and default to 0 through
                        // GetDoubleAttribute; the UPWObject constructor then rounds them to three
                        // decimals.
                        double x = GetDoubleAttribute(node_object, "x");
                        double y = GetDoubleAttribute(node_object, "y");
                        double z = GetDoubleAttribute(node_object, "z");
                        double rx = GetDoubleAttribute(node_object, "rx");
                        double ry = GetDoubleAttribute(node_object, "ry");
                        double rz = GetDoubleAttribute(node_object, "rz");
                        double sx = GetDoubleAttribute(node_object, "sx");
                        double sy = GetDoubleAttribute(node_object, "sy");
                        double sz = GetDoubleAttribute(node_object, "sz");
                        // Unlike the placement values, length, angle45 and angle90 are required,
                        // and the angles must be whole numbers, since int.Parse rejects a value
                        // such as 45.0.
                        double length = double.Parse(node_object.Attributes["length"].Value, culture);
                        int angle45 = int.Parse(node_object.Attributes["angle45"].Value, culture);
                        int angle90 = int.Parse(node_object.Attributes["angle90"].Value, culture);
                        // datatype is matched case-insensitively against the UPWObjectDataType
                        // names; a missing attribute falls back to AutoMeasuring, and an unknown
                        // name makes Enum.Parse throw.
                        UPWObjectDataType dataType = node_object.Attributes["datatype"] != null ? (UPWObjectDataType)Enum.Parse(typeof(UPWObjectDataType), node_object.Attributes["datatype"].Value, true) : UPWObjectDataType.AutoMeasuring;
                        // A missing technicaldata attribute becomes an empty string, which Save
                        // then omits.
                        string technicalData = node_object.Attributes["technicaldata"] != null ? node_object.Attributes["technicaldata"].Value : string.Empty;

                        // The object is added to its layer before its connections are read, and
                        // each connection gets this object as its parent.
                        UPWObject uwObject = new UPWObject(uwLayer, id, cls, symid, x, y, z, rx, ry, rz, sx, sy, sz, dataType, length, angle45, angle90, technicalData);
                        uwLayer.Objects.Add(uwObject);

                        // Load connections.
                        XmlNodeList nodelist_connections = node_object.SelectNodes("connection");
                        foreach (XmlNode node_connection in nodelist_connections)
                        {
                            // All connection attributes are required, geoheight included, and the
                            // coordinates are parsed directly instead of through
                            // GetDoubleAttribute, so none of them defaults to 0.
                            double x_ = double.Parse(node_connection.Attributes["x"].Value, culture);
                            double y_ = double.Parse(node_connection.Attributes["y"].Value, culture);
                            double z_ = double.Parse(node_connection.Attributes["z"].Value, culture);
                            string type = node_connection.Attributes["type"].Value;
                            string layertypes = node_connection.Attributes["layertypes"].Value;
                            double geoheight = double.Parse(node_connection.Attributes["geoheight"].Value, culture);
                            UPWConnection uwConnection = new UPWConnection(uwObject, x_, y_, z_, type, layertypes, geoheight);
                            uwObject.ConnectionList.Add(uwConnection);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Convenience function, for appending string attributes.
        /// </summary>
        /// <param name="node">The node.</param>
        /// <param name="name">The name.</param>
        /// <param name="value">The value.</param>
        private static void AppendAttribute(XmlNode node, string name, string value)
        {
            // The attribute is created by the node's own document, which XmlNode.Attributes.Append
            // requires.
            XmlAttribute xmlAttribute = node.OwnerDocument.CreateAttribute(name);
            xmlAttribute.Value = value;
            node.Attributes.Append(xmlAttribute);
        }

        /// <summary>
        /// Saves the specified filename.
        /// </summary>
        /// <param name="filename">The filename.</param>
        public void Save(string filename)
        {
            XmlDocument document = new XmlDocument();
            // Starts from a fresh document holding only the pipedata root, so Save never merges
            // with an existing file's content; the target file is overwritten.
            document.LoadXml("<?xml version=\"1.0\" ?><pipedata/>");
            XmlNode root = document.DocumentElement;

            // Iterate trades.
            foreach (UPWTrade uwTrade in tradeList)
            {
                XmlNode node_trade = document.CreateElement("trade");
                XmlAttribute xmlAttribute_trade = document.CreateAttribute("id");
                // The trade id is written from UPWTrade.ID through ToString, and Load passes the
                // attribute string back to the UPWTrade constructor.
                xmlAttribute_trade.Value = uwTrade.ID.ToString();
                node_trade.Attributes.Append(xmlAttribute_trade);
                root.AppendChild(node_trade);

                foreach (UPWLayer uwLayer in uwTrade.Layers)
                {
                    XmlNode node_layer = document.CreateElement("layer");
                    XmlAttribute xmlAttribute_type = document.CreateAttribute("type");
                    xmlAttribute_type.Value = uwLayer.ID;
                    node_layer.Attributes.Append(xmlAttribute_type);
                    node_trade.AppendChild(node_layer);

                    foreach (UPWObject uwObject in uwLayer.Objects)
                    {
                        // Save in culture independent way, so format is the
                        // same all over the world.
                        XmlNode node_object = document.CreateElement("object");
                        CultureInfo culture = new CultureInfo("EN-us");

                        AppendAttribute(node_object, "id", uwObject.ID.Trim());
                        AppendAttribute(node_object, "class", uwObject.Class.Trim());
                        AppendAttribute(node_object, "symid", uwObject.SymID.Trim());
                        // Position, rotation and scale are already rounded to three decimals by
                        // their setters, so this format writes them without further loss; for
                        // example, 1234.5 is written as 1234.500, with no group separator.
                        AppendAttribute(node_object, "x", string.Format(culture, "{0:0.000}", uwObject.Position.X));
                        AppendAttribute(node_object, "y", string.Format(culture, "{0:0.000}", uwObject.Position.Y));
                        AppendAttribute(node_object, "z", string.Format(culture, "{0:0.000}", uwObject.Position.Z));
                        AppendAttribute(node_object, "rx", string.Format(culture, "{0:0.000}", uwObject.Rotation.X));
                        AppendAttribute(node_object, "ry", string.Format(culture, "{0:0.000}", uwObject.Rotation.Y));
                        AppendAttribute(node_object, "rz", string.Format(culture, "{0:0.000}", uwObject.Rotation.Z));
                        AppendAttribute(node_object, "sx", string.Format(culture, "{0:0.000}", uwObject.Scale.X));
                        AppendAttribute(node_object, "sy", string.Format(culture, "{0:0.000}", uwObject.Scale.Y));
                        AppendAttribute(node_object, "sz", string.Format(culture, "{0:0.000}", uwObject.Scale.Z));
                        // DataType is always written by its enum name, so a file saved here never
                        // needs the AutoMeasuring fallback on reload.
                        AppendAttribute(node_object, "datatype", uwObject.DataType.ToString());
                        // Length is not rounded on construction, so the format does the rounding
                        // here; for example, 2.00049 is written as 2.000.
                        AppendAttribute(node_object, "length", string.Format(culture, "{0:0.000}", uwObject.Length));
                        // The 0 format writes the ints without decimals, which is what int.Parse
                        // in Load expects.
                        AppendAttribute(node_object, "angle45", string.Format(culture, "{0:0}", uwObject.Angle45));
                        AppendAttribute(node_object, "angle90", string.Format(culture, "{0:0}", uwObject.Angle90));

                        // technicaldata is written only when non-empty, matching Load's
                        // empty-string default.
                        if (!string.IsNullOrEmpty(uwObject.TechnicalData))
                        {
                            AppendAttribute(node_object, "technicaldata", uwObject.TechnicalData.Trim());
                        }

                        // Save all connections.
                        foreach (UPWConnection uwConnection in uwObject.ConnectionList)
                        {
                            XmlNode node_connection = document.CreateElement("connection");

                            AppendAttribute(node_connection, "x", string.Format(culture, "{0:0.000}", uwConnection.Position.X));
                            AppendAttribute(node_connection, "y", string.Format(culture, "{0:0.000}", uwConnection.Position.Y));
                            AppendAttribute(node_connection, "z", string.Format(culture, "{0:0.000}", uwConnection.Position.Z));
                            // type and layertypes are written as stored, without the trimming
                            // applied to the object identifiers.
                            AppendAttribute(node_connection, "type", uwConnection.Type);
                            AppendAttribute(node_connection, "layertypes", uwConnection.Layertypes);
                            AppendAttribute(node_connection, "geoheight", string.Format(culture, "{0:0.000}", uwConnection.Geoheight));

                            node_object.AppendChild(node_connection);
                        }

                        node_layer.AppendChild(node_object);
                    }
                }
            }
            
            // Save with ISO8859-1 encoding.
            using (XmlWriter writer = XmlWriter.Create(filename, new XmlWriterSettings { Encoding = Encoding.GetEncoding("ISO-8859-1") }))
            {
                // The writer settings declare ISO-8859-1 as the file encoding, and disposing the
                // writer flushes and closes the file.
                document.Save(writer);
            }
        }

        #endregion
    }
}
