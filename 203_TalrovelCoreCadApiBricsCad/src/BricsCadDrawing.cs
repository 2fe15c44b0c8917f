/*
 * Implements the Drawing abstraction on top of one BricsCAD document. The constructor builds the
 * object, layer, block, line type, text style and xref repositories on that document. Most methods
 * open a Teigha transaction on the document's database, read or change objects, and commit.
 * Coordinates are multiplied by DrawingInfo.DrawingScale when an image is placed, and divided by
 * it when extents are read back. Named custom values are stored as Xrecords in the named objects
 * dictionary. Undo marks go through the COM application's active document.
 */
using System;
using System.Linq;
using System.Windows.Media.Imaging;

using BricscadApp;

using Teigha.Colors;
using Teigha.DatabaseServices;
using Teigha.Geometry;

using Bricscad.ApplicationServices;

using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.Repositories;
using Talrovel.Core.CadApi.DrawingInfos;

using BRXException = Teigha.Runtime.Exception;
using BricscadColor = Teigha.Colors.Color;

namespace Talrovel.Core.CadApi.BricsCad
{
    public class BricsCadDrawing : Drawing
    {
        #region Constants

        /// <summary>
        /// Put in front of every key by AddCustomValue and GetCustomValue to form the dictionary
        /// entry name, so both methods must use the same prefix or stored values cannot be found
        /// again.
        /// </summary>
        private const string UserDictPrefix = "$DEND";
        #endregion

        #region Constructor

        /// <summary>
        /// Document is assigned before the repositories are built because the layer repository
        /// reads it through the property. Every repository except Layers also receives this
        /// drawing.
        /// </summary>
        public BricsCadDrawing(Bricscad.ApplicationServices.Document document, IDrawingInfo drawingInfo)
        {
            Document = document;
            DrawingInfo = drawingInfo;
            CadObjects = new BricsCadCadObjectRepository(this, document);
            Layers = new BricsCadLayerRepository(Document);
            Blocks = new BricsCadCadBlockRepository(this, document);
            LineTypes = new BricsCadLineTypeRepository(this, document);
            TextStyles = new BricsCadTextStyleRepository(this, document);
            CadXrefs = new BricscadXrefRepository(this, document);
        }

        #endregion

        #region Properties

        public Bricscad.ApplicationServices.Document Document { get; }
        public override IDrawingInfo DrawingInfo { get; }
        #endregion

        #region Public Methods

        public override void AddBitmap(string fileName, Point3d insertionPointBottomLeft, double imageWidthInMeter, double rotation)
        {
            var doc = Document;
            Database acCurDb = doc.Database;
            // The insertion point and width come in meters and are scaled to drawing units. With
            // scale 100, point (2,3,0) becomes (200,300,0) and a width of 1.5 becomes 150. The
            // rotation is negated before it goes to CadMath.DegToRad.
            var placementPoint = insertionPointBottomLeft.MultiplyBy(DrawingInfo.DrawingScale);
            double imageWidth = imageWidthInMeter * DrawingInfo.DrawingScale;
            var rad = CadMath.DegToRad(-rotation);

            // Start a transaction
            using (Teigha.DatabaseServices.Transaction acTrans = doc.Database.TransactionManager.StartTransaction())
            {
                // Get the image dictionary in the current drawing; create one if it doesn't exist
                ObjectId imgDictId = RasterImageDef.GetImageDictionary(acCurDb);

                // GetImageDictionary returns a null id when the drawing has no image dictionary
                // yet, so one is created before it is opened for write.
                if (imgDictId.IsNull)
                    imgDictId = RasterImageDef.CreateImageDictionary(acCurDb);

                using (var acImgDict = (DBDictionary)acTrans.GetObject(imgDictId, OpenMode.ForWrite))
                {
                    using (var acRasterDef = new RasterImageDef())
                    {
                        acRasterDef.SourceFileName = fileName;

                        // Create a non-duplicate key name
                        string imgDefKey = RasterImageDef.SuggestName(acImgDict, fileName);

                        // Add the new object to the dictionary
                        ObjectId acImgDefId = acImgDict.SetAt(imgDefKey, acRasterDef);

                        // Load the image file
                        acRasterDef.Load();

                        // Size is read only after Load, because the pixel size comes from the
                        // loaded file. The height keeps the image's aspect ratio: 800×400 pixels
                        // gives a ratio of 2, so a width of 150 gives a height of 75.
                        double xResize = acRasterDef.Size.X / acRasterDef.Size.Y;
                        var yResize = imageWidth / xResize;

                        //necessary step - to make the object work
                        acTrans.AddNewlyCreatedDBObject(acRasterDef, true);

                        // Prints the loaded pixel size to the command line.
                        doc.Editor.WriteMessage(acRasterDef.Size.ToString());

                        // Create the RasterImage object
                        var acRaster = new RasterImage();

                        // Associate the RasterImage object with the ImageDefinition
                        acRaster.ImageDefId = acImgDefId;

                        //It is necessary to have only 2 orthogonal vectors
                        var u = new Vector3d(imageWidth, 0, 0);
                        // u and v span the image along the X and Y axes of the current UCS before
                        // they are transformed.
                        var v = new Vector3d(0, yResize, 0);

                        // The point and both vectors are given in the user coordinate system.
                        // Transforming them by the current UCS matrix gives the orientation in
                        // world coordinates.
                        var transform = Document.Editor.CurrentUserCoordinateSystem;
                        var cs = new CoordinateSystem3d(
                            placementPoint.TransformBy(transform),
                            u.TransformBy(transform),
                            v.TransformBy(transform)
                        );

                        //insert object
                        acRaster.Orientation = cs;

                        // The rotation is set after Orientation has been assigned.
                        acRaster.Rotation = rad;
                        //required for display on screen
                        acRaster.ShowImage = true;
                        // The image is placed on layer "0", whatever layer is current.
                        acRaster.Layer = "0";

                        // Open model space block table record for write
                        using (BlockTable acBlkTbl = acTrans.GetObject(acCurDb.BlockTableId,
                                                               OpenMode.ForRead) as BlockTable)
                        {
                            if (acBlkTbl != null)
                            {
                                using (BlockTableRecord acBlkTblRec = acTrans.GetObject(acBlkTbl[
                                                                BlockTableRecord.ModelSpace], OpenMode.ForWrite) as
                                                                            BlockTableRecord)
                                {
                                    if (acBlkTblRec != null)
                                    {
                                        // Add the RasterImage object to model space
                                        // and write it to the database
                                        acBlkTblRec.AppendEntity(acRaster);
                                        // Model space goes back to read mode once the raster has
                                        // been appended.
                                        acBlkTblRec.DowngradeOpen();
                                        acTrans.AddNewlyCreatedDBObject(acRaster, true);

                                        // Attach the RasterImage object and RasterDef object together
                                        acRaster.AssociateRasterDef(acRasterDef);
                                    }
                                }
                            }

                        }
                        // Save the changes and dispose of the transaction
                        acTrans.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Sets the mark on the COM application's active document, not on this.Document. The method
        /// returns true in every case.
        /// </summary>
        public override bool BeginUndoBlock()
        {
            var activeDoc = (AcadApplication)Bricscad.ApplicationServices.Application.AcadApplication;
            activeDoc.ActiveDocument.StartUndoMark();
            return true;
        }

        public override CadFilter CreateFilter()
        {
            return new BricsCadFilter(this);
        }

        /// <summary>
        /// Left empty: redraw and actions are not switched off for this CAD.
        /// </summary>
        public override void DisableRedrawAndActions()
        {
        }

        public override void EnableRedrawAndActions()
        {
        }


        /// <summary>
        /// Closes the mark begun by BeginUndoBlock, again on the active document.
        /// </summary>
        public override bool EndUndoBlock()
        {
            var activeDoc = (AcadApplication)Bricscad.ApplicationServices.Application.AcadApplication;
            activeDoc.ActiveDocument.EndUndoMark();
            return true;
        }

        public override bool ExplodeHandle(string handleAsString, bool eraseOriginal = true)
        {
            Database acCurDb = Document.Database;

            // The handle is parsed as hexadecimal, so "2F" becomes 47. Text that is not
            // hexadecimal makes Convert throw.
            long handleLongVal = Convert.ToInt64(handleAsString, 16);
            var handle = new Handle(handleLongVal);

            using (var tr = acCurDb.TransactionManager.StartTransaction())
            {
                var eColl = new DBObjectCollection();

                ObjectId entityId = acCurDb.GetObjectId(false, handle, 0);
                if (entityId.IsNull || entityId.IsErased)
                {
                    // Returning here disposes the transaction without Commit, so the database
                    // stays unchanged and the caller gets false.
                    return false;
                }

                using (var acEnt = (Entity)tr.GetObject(entityId, OpenMode.ForRead))
                {
                    // Explode fills eColl with new objects that are not yet in the database.
                    acEnt.Explode(eColl);

                    if (eraseOriginal)
                    {
                        // The entity was opened for read and must be upgraded to write before it
                        // can be erased.
                        acEnt.UpgradeOpen();
                        acEnt.Erase();
                    }

                    // The pieces go into the space that is current now, which may not be the space
                    // that held the original.
                    using (var btr = (BlockTableRecord)tr.GetObject(acCurDb.CurrentSpaceId, OpenMode.ForWrite))
                    {
                        foreach (DBObject dbO in eColl)
                        {
                            // This cast assumes each exploded piece is an Entity.
                            var ent = (Entity)dbO;
                            btr.AppendEntity(ent);
                            tr.AddNewlyCreatedDBObject(ent, true);
                        }
                    }

                    tr.Commit();
                }
            }
            return true;
        }

        public override GraphicPrimitiveAdapter GetAdapter(GraphicPrimitive obj, double scaleFactor)
        {
            // The cast relies on the constructor having set CadObjects to a
            // BricsCadCadObjectRepository.
            return ((BricsCadCadObjectRepository)CadObjects).GetAdapter(obj, scaleFactor);
        }

        /// <summary>
        /// Measures text with a temporary DBText at the origin that is never added to the database.
        /// textStyleId is looked up by name in the text style table. If no style has that name, the
        /// default style set by SetDatabaseDefaults is kept. Unlike the extents methods, the result
        /// is not divided by the drawing scale.
        /// </summary>
        public override BoundingBox GetTextBoundingBox(string text, double textHeigt, string textStyleId)
        {
            Database acCurDb = Document.Database;

            using (Transaction tr = acCurDb.TransactionManager.StartTransaction())
            using (DBText textEntity = new DBText())
            {
                textEntity.SetDatabaseDefaults(acCurDb);
                using (TextStyleTable tsTable = (TextStyleTable)tr.GetObject(acCurDb.TextStyleTableId, OpenMode.ForRead))
                {
                    if (tsTable.Has(textStyleId))
                    {
                        ObjectId idtstyle = tsTable[textStyleId];
                        if (textEntity.TextStyleId != idtstyle)
                            textEntity.TextStyleId = idtstyle;
                    }
                }

                textEntity.Height = textHeigt;
                textEntity.Position = Point3d.Origin;
                textEntity.TextString = text;
                // Read from a text entity that is in no block, positioned at Point3d.Origin.
                var extends = textEntity.GeometricExtents;

                return new BoundingBox(extends.MinPoint, extends.MaxPoint);
            }
        }

        /// <summary>
        /// Does nothing and reports success.
        /// </summary>
        public override bool UndoLastOperation()
        {
            return true;
        }

        /// <summary>
        /// Saves the value as a single Text entry in an Xrecord under the prefixed key. SetAt
        /// replaces any entry that already has that name.
        /// </summary>
        public override void AddCustomValue(string key, string value)
        {
            Database acCurDb = Document.Database;

            string variableName = UserDictPrefix + key;

            // Start a transaction
            using (var acTrans = acCurDb.TransactionManager.StartTransaction())
            {
                using (DBDictionary pDict = (DBDictionary)acTrans.GetObject(acCurDb.NamedObjectsDictionaryId, OpenMode.ForWrite))
                {
                    var newCustValue = new Teigha.DatabaseServices.Xrecord();
                    newCustValue.Data = new ResultBuffer(new TypedValue((int)DxfCode.Text, value));

                    // Add record to data container
                    pDict.SetAt(variableName, newCustValue);
                    acTrans.AddNewlyCreatedDBObject(newCustValue, true);
                    acTrans.Commit();
                }
            }
        }

        public override string GetCustomValue(string key)
        {
            Database acCurDb = Document.Database;

            // Start a transaction
            using (Transaction acTrans = acCurDb.TransactionManager.StartTransaction())
            {
                string variableName = UserDictPrefix + key;

                using (DBDictionary myDictionary = (DBDictionary)acTrans.GetObject(acCurDb.NamedObjectsDictionaryId, OpenMode.ForRead))
                {
                    // A key that was never stored returns null rather than throwing.
                    if (!myDictionary.Contains(variableName))
                        return null;

                    var vars = myDictionary.GetAt(variableName);
                    var xRec = (Xrecord)acTrans.GetObject(vars, OpenMode.ForRead);

                    // Only the first value of the record is returned, as a string, which matches
                    // the single entry AddCustomValue writes.
                    return xRec.Data.AsArray()[0].Value.ToString();
                }
            }
        }

        public override BoundingBox GetDrawingExtends()
        {
            // Extmin and Extmax are the extents stored in the database header, not extents
            // computed from the entities now.
            var min = Document.Database.Extmin;
            var max = Document.Database.Extmax;

            var drawingScale = DrawingInfo.DrawingScale;

            // Converts from drawing units back to meters: with scale 100, Extmax (500,200,0)
            // becomes (5,2,0).
            var bbmin = min.DivideBy(drawingScale);
            var bbmax = max.DivideBy(drawingScale);

            return new BoundingBox(bbmin, bbmax);
        }

        /// <summary>
        /// The geometric extents of the entity with the handle, in drawing units like GetDrawingExtends.
        /// </summary>
        public override BoundingBox GetBoundingBox(string cadHandle)
        {
            Database database = Document.Database;
            ObjectId id = database.GetObjectId(false, new Handle(Convert.ToInt64(cadHandle, 16)), 0);
            // The handle is checked before any transaction is opened. A missing or erased entity
            // throws an ArgumentException carrying the handle.
            if (id.IsNull || id.IsErased)
                throw new ArgumentException("Die Boundingbox des Zeichnungsobjekts mit dem Handle " + cadHandle + " konnte nicht ermittelt werden.");

            using (Transaction transaction = database.TransactionManager.StartTransaction())
            using (var entity = (Entity)transaction.GetObject(id, OpenMode.ForRead))
            {
                var extents = entity.GeometricExtents;
                var drawingScale = DrawingInfo.DrawingScale;
                // Both corners are divided by the drawing scale, as GetDrawingExtends does.
                return new BoundingBox(extents.MinPoint.DivideBy(drawingScale), extents.MaxPoint.DivideBy(drawingScale));
            }
        }

        #endregion
    }
}
