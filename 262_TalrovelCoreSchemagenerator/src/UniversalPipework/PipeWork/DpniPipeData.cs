/*
 * Builds and reads a UPWDocument for one module. The module id picks the trade in Data.Trades.
 * AddGraphicObject creates that trade and the named layer on demand and appends the object, while
 * AddConnection attaches connection points to objects that already exist. The Connection and
 * GraphicObject overloads unpack their values into the primitive-argument versions, and the
 * index-based getters convert objects back into those same transfer types. Objects must be added
 * before any connection that refers to them by GOID, because that path drops a connection whose
 * object is not found.
 */
using System.Runtime.InteropServices;
using System.Windows;
using System;

namespace Talrovel.Core.Schemagenerator.UniversalPipework.PipeWork
{
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(false)]
    public class DpniPipeData
    {
        /// <summary>
        /// Trade id used for every lookup and insertion; it is fixed at construction, so one
        /// instance only ever works on one trade of the document.
        /// </summary>
        private readonly string _modulId;

        #region Properties

        /// <summary>
        /// Replaced only by Clear and by the second constructor; every other method edits the
        /// contents of the current document.
        /// </summary>
        public UPWDocument Data { get; private set; }

        #endregion

        #region Methoden
        /// <summary>
        /// Looks the object up by GOID in this module's trade; if the trade or the object is
        /// missing, the connection is dropped and the caller gets no error.
        /// </summary>
        public void AddConnection(string goid, double x, double y, double z, string type, string layerTypes, double geoHeight)
        {
            UPWTrade trade = this.Data.Trades[_modulId];
            if (trade == null)
                return;

            UPWObject graObj = trade.GetObject(goid);
            if (graObj == null)
                return;

            UPWConnection connection = new UPWConnection(graObj, x, y, z, type, layerTypes, geoHeight);
            graObj.ConnectionList.Add(connection);
        }
        /// <summary>
        /// Skips any lookup and adds straight to obj, so obj must not be null and may belong to any
        /// trade.
        /// </summary>
        public void AddConnection(UPWObject obj, double x, double y, double z, string type, string layerTypes, double geoHeight)
        {
            UPWConnection connection = new UPWConnection(obj, x, y, z, type, layerTypes, geoHeight);
            obj.ConnectionList.Add(connection);
        }
        public void AddConnection(UPWObject upwObj, Connection obj)
        {
            AddConnection(upwObj, obj.X, obj.Y, obj.Z, obj.Type, obj.LayerTypes, obj.GeoHeight);
        }
        public void AddConnection(Connection obj)
        {
            AddConnection(obj.GOID, obj.X, obj.Y, obj.Z, obj.Type, obj.LayerTypes, obj.GeoHeight);
        }
        /// <summary>
        /// Always appends a new object, even when one with the same id exists; the trade's
        /// GetObject then returns whichever match comes first in layer order.
        /// </summary>
        public UPWObject AddGraphicObject(string id, string Class, string symId, string layerId,
                      double x, double y, double z,
                      double rx, double ry, double rz,
                      double sx, double sy, double sz,
                      ObjectDataType dataType,
                      double length,
                      int angle45,
                      int angle90,
                      string technicalData)
        {
            UPWTrade trade = this.Data.Trades[_modulId];
            if (trade == null)
            {
                trade = new UPWTrade(_modulId);
                this.Data.Trades.Add(trade);
            }

            UPWLayer layer = trade.Layers[layerId];
            if (layer == null)
            {
                layer = new UPWLayer(layerId);
                trade.Layers.Add(layer);
            }

            UPWObject obj = new UPWObject(layer, id, Class, symId,
                                           x, y, z,
                                          rx, ry, rz,
                                          sx, sy, sz,
                                          (UPWObjectDataType)dataType,
                                          length,
                                          angle45,
                                          angle90,
                                          technicalData);

            layer.Objects.Add(obj);

            return obj;
        }
        public UPWObject AddGraphicObject(GraphicObject obj)
        {
            return AddGraphicObject(obj.ID, obj.Class, obj.SymID, obj.LayerID,
                                    obj.X, obj.Y, obj.Z,
                                    obj.RX, obj.RY, obj.RZ,
                                    obj.SX, obj.SY, obj.SZ,
                                    obj.DataType,
                                    obj.Length, obj.Angle45, obj.Angle90,
                                    obj.TechnicalData);
        }
        /// <summary>
        /// Swaps in an empty document instead of emptying the old one, so objects returned earlier
        /// stay in the old document.
        /// </summary>
        public void Clear()
        {
            this.Data = new UPWDocument();
        }
        #endregion

        #region Constructors
        public DpniPipeData(string modulId)
        {
            this._modulId = modulId;
            this.Data = new UPWDocument();
        }

        /// <summary>
        /// The chained constructor first builds an empty document, which this line then replaces
        /// with the given one.
        /// </summary>
        public DpniPipeData(string modulId, UPWDocument upwDocument)
            : this(modulId)
        {
            Data = upwDocument;
        }
        #endregion

        #region Nicht benutzt
        /// <summary>
        /// objectIndex counts across all layers of the trade in layer order, the way GetAllObjects
        /// flattens them; that list is rebuilt on every call.
        /// </summary>
        public int GetConectionCount(int objectIndex)
        {
            UPWObject equipment = Data.Trades[_modulId].GetAllObjects()[objectIndex];
            return equipment.ConnectionList.Count;
        }
        public Connection GetConnection(int objectIndex, int connectionIndex)
        {
            UPWObject equipment = Data.Trades[_modulId].GetAllObjects()[objectIndex];
            UPWConnection con = equipment.ConnectionList[connectionIndex];
            return UpwConnection2Connection(con);
        }
        public GraphicObject GetGraphicObject(int objectIndex)
        {
            UPWObject obj = Data.Trades[_modulId].GetAllObjects()[objectIndex];
            return UpwObject2GraphicObject(obj);
        }
        /// <summary>
        /// Returns 0 when the module has no trade yet, for example before the first
        /// AddGraphicObject.
        /// </summary>
        public int GetGraphicObjectCount()
        {
            UPWTrade trade = this.Data.Trades[_modulId];
            if (trade == null)
                return 0;

            return trade.GetAllObjects().Count;
        }
        #endregion

        #region Helper
        /// <summary>
        /// GOID is read back from the owning object, which matches the id that the GOID-based
        /// AddConnection looks up.
        /// </summary>
        private static Connection UpwConnection2Connection(UPWConnection con)
        {
            var connection = new Connection
                                 {
                                     GOID = con.Parent.ID,
                                     X = con.Position.X,
                                     Y = con.Position.Y,
                                     Z = con.Position.Z,
                                     Type = con.Type,
                                     LayerTypes = con.Layertypes,
                                     GeoHeight = con.Geoheight
                                 };
            return connection;
        }

        /// <summary>
        /// LayerID comes from the parent layer, so a round trip through AddGraphicObject puts the
        /// object in a layer with the same id.
        /// </summary>
        private static GraphicObject UpwObject2GraphicObject(UPWObject obj)
        {
            var graObj =   new GraphicObject
                                 {
                                     ID = obj.ID,
                                     Class = obj.Class,
                                     SymID = obj.SymID,
                                     LayerID = obj.Parent.ID,
                                     X = obj.Position.X,
                                     Y = obj.Position.Y,
                                     Z = obj.Position.Z,
                                     RX = obj.Rotation.X,
                                     RY = obj.Rotation.Y,
                                     RZ = obj.Rotation.Z,
                                     SX = obj.Scale.X,
                                     SY = obj.Scale.Y,
                                     SZ = obj.Scale.Z,
                                     DataType = (ObjectDataType)obj.DataType,
                                     Length = obj.Length,
                                     Angle45 = obj.Angle45,
                                     Angle90 = obj.Angle90,
                                     TechnicalData = obj.TechnicalData
                                 };


            return graObj;
        }
        #endregion
    }
}
