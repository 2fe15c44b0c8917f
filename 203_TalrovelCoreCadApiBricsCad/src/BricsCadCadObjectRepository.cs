/*
 * Looks up, erases and reads entities of an open BricsCAD document for the CAD API, either by hex
 * handle or by a picked point. Each operation turns the hex handle text into a Handle, resolves it
 * to an ObjectId in the document database, and opens the entity inside a transaction that it
 * starts and disposes itself. Read results go through TryCreateCadObjectFromBricsCadCurve, which
 * picks an adapter by the entity's runtime type and lets that adapter build the API object.
 * Coordinates move between API units and database units by the drawing scale. GetAdapter works in
 * the other direction, building adapters from the type map filled at construction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Bricscad.ApplicationServices;
using Talrovel.Core.CadApi.BricsCad.Adapters;
using Talrovel.Core.CadApi.BricsCad.Exceptions;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.Repositories;
using Teigha.DatabaseServices;
using Teigha.Geometry;

namespace Talrovel.Core.CadApi.BricsCad
{
    /// <summary>
    /// Uses the Document passed at construction for every database access; Drawing comes from the
    /// base class, and its DrawingInfo.DrawingScale is the scale applied to points and conversions.
    /// </summary>
    public class BricsCadCadObjectRepository : CadObjectRepository
    {
        #region private field
        /// <summary>
        /// Maps each API primitive type to the adapter type that handles it; keys are exact runtime
        /// types, so a subclass of a registered primitive finds no entry.
        /// </summary>
        protected Dictionary<Type, Type> Adapters = new Dictionary<Type, Type>();
        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="BricsCadCadObjectRepository"/> class.
        /// </summary>
        /// <param name="drawing">The drawing.</param>
        /// <param name="document">The document.</param>
        public BricsCadCadObjectRepository(IDrawing drawing, Document document) : base(drawing)
        {
            // Assigned before anything else because GetAdapter and the conversion factory hand
            // this Document to every adapter they create.
            Document = document;
            RegisterAdapters();
        }
        #endregion

        #region Public Properties
        public Document Document { get; }

        #endregion

        #region Public methods

        /// <summary>
        /// Registers ten primitive-to-adapter pairs. Each adapter type needs a constructor taking a
        /// single Document, because GetAdapter builds it through Activator.CreateInstance with that
        /// argument. Dictionary.Add rejects duplicate keys, so a second call on the same instance
        /// throws ArgumentException at the first pair.
        /// </summary>
        public void RegisterAdapters()
        {
            Adapters.Add(typeof(CadLine), typeof(BricsCadLine));
            Adapters.Add(typeof(CadCircle), typeof(BricsCadCircle));
            Adapters.Add(typeof(CadEllipse), typeof(BricsCadEllipse));
            Adapters.Add(typeof(CadHatch), typeof(BricsCadHatch));
            Adapters.Add(typeof(CadPolyLine), typeof(BricsCadPolyline));
            Adapters.Add(typeof(CadBlockReference), typeof(BricsCadBlockReference));
            Adapters.Add(typeof(CadArc), typeof(BricsCadArc));
            Adapters.Add(typeof(CadAttribute), typeof(BricsCadAttribute));
            Adapters.Add(typeof(CadText), typeof(BricsCadText));
            Adapters.Add(typeof(CadGraphicObjectCollection), typeof(BricsCadObjectCollection));
        }

        /// <summary>
        /// Gets the graphic primitive adapter with the corresponding BricsCad object loaded.
        /// </summary>
        public GraphicPrimitiveAdapter GetAdapter(GraphicPrimitive obj, double scaleFactor)
        {            
            // Stays null, and is returned as null, when the exact type of obj has no entry; a null
            // obj makes GetType throw NullReferenceException.
            BricsCadAdapter adapter = null;
            if (Adapters.TryGetValue(obj.GetType(), out var adapterType))
            {
                // The adapter is built with the Document only, so the primitive and the scale
                // factor reach it as properties set right after construction.
                adapter = (BricsCadAdapter)Activator.CreateInstance(adapterType, Document);
                adapter.GraphicPrimitive = obj;
                adapter.ScaleFactor = scaleFactor;
            }

            return adapter;
        }

        /// <summary>
        /// Wraps the single handle in a one-element array so that both overloads share one
        /// transaction path.
        /// </summary>
        public override void Erase(CadHandle handle)
        {
            Erase(new[] { handle });
        }

        /// <summary>
        /// Erases every live entity named in handles within one transaction, committed only after
        /// the whole loop. If any step throws, the transaction is disposed without Commit, so none
        /// of the erasures made earlier in the same call take effect.
        /// </summary>
        public override void Erase(IEnumerable<CadHandle> handles)
        {
            Database db = Document.Database;

            using (Transaction transaction = db.TransactionManager.StartTransaction())
            {
                // The block table and the model space record are opened read-only and checked; a
                // failed cast ends the call with BricsCadOpenTableException before any handle is
                // touched.
                using (BlockTable blockTable = transaction.GetObject(Document.Database.BlockTableId, OpenMode.ForRead) as BlockTable)
                {
                    if (blockTable == null)
                    {
                        throw new BricsCadOpenTableException(BricsCadOpenTableException.BricsCadTable.BlockTable);
                    }

                    using (BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace],
                        OpenMode.ForRead) as BlockTableRecord)
                    {
                        if (blockTableRecord == null)
                        {
                            throw new BricsCadOpenTableException(BricsCadOpenTableException.BricsCadTable.BlockTableRecord);
                        }

                        foreach (CadHandle handle in handles)
                        {
                            // Null or empty handle text is skipped instead of being parsed.
                            if (string.IsNullOrEmpty((string)handle))
                            {
                                continue;
                            }

                            // Convert the handle from hex to long
                            long handleAsLong = Convert.ToInt64(handle.ToString(), 16);
                            // The handle text is read as hexadecimal, e.g. "1A" becomes 26; text
                            // that is not hex makes Convert.ToInt64 throw FormatException, which
                            // aborts the whole batch.
                            Handle autoCadHandle = new Handle(handleAsLong);
                            ObjectId objectId = db.GetObjectId(false, autoCadHandle, 0);
                            // Objects that are already erased are skipped, so they are never
                            // opened for write.
                            if (!objectId.IsErased)
                            {
                                // The direct cast to Entity throws InvalidCastException if the
                                // handle names a database object that is not an entity.
                                using (Entity entityOpenForWrite = (Entity)transaction.GetObject(objectId, OpenMode.ForWrite))
                                {
                                    entityOpenForWrite.Erase(true);
                                }
                            }
                        } 

                        //Commit the changes
                        transaction.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Opens the object behind the block reference's handle and returns true as soon as its
        /// block definition contains any AttributeDefinition. A handle that resolves to something
        /// other than a block reference yields false.
        /// </summary>
        public override bool HasAttribute(CadBlockReference cadBlockReference, string tagText)
        {
            bool result = false;
            Database db = this.Document.Database;
            using (Transaction transaction = this.Document.TransactionManager.StartTransaction())
            {
                //Convert the handle from hex to long
                var handleAsHexString = cadBlockReference.Handle.ToString();
                long handleAsLong = Convert.ToInt64(handleAsHexString, 16);
                Handle autoCadHandle = new Handle(handleAsLong);

                //Get the object ID from the handle
                ObjectId objectId = db.GetObjectId(false, autoCadHandle, 0);
                using (BlockReference blockReference = objectId.GetObject(OpenMode.ForRead) as BlockReference)
                {
                    // Committing before the early return closes the read-only transaction in the
                    // same way as the normal path below.
                    if (blockReference == null)
                    {
                        transaction.Commit();
                        return false;
                    }

                    // The direct cast expects the reference's BlockTableRecord id to open as a
                    // BlockTableRecord.
                    BlockTableRecord blockTableRecord = (BlockTableRecord)transaction.GetObject(blockReference.BlockTableRecord, OpenMode.ForRead);

                    foreach (ObjectId id in blockTableRecord)
                    {
                        // Only definitions in the block record count here, not attribute
                        // references on this insert; the loop stops at the first one found.
                        if (transaction.GetObject(id, OpenMode.ForRead) is AttributeDefinition)
                        {
                            result = true;
                            break;
                        }
                    }
                }

                transaction.Commit();
            }

            return result;
        }

        /// <summary>
        /// Writes attributValue into every attribute reference on the block whose tag equals
        /// attributeName, ignoring case under the current culture. When no tag matches, the block
        /// is left unchanged and nothing reports it.
        /// </summary>
        public override void SetAttribute(CadBlockReference cadBlockReference, string attributeName, string attributValue)
        {
            Database db = this.Document.Database;

            //Convert the handle from hex to long
            
            var handleAsHexString = cadBlockReference.Handle.ToString();
            long handleAsLong = Convert.ToInt64(handleAsHexString, 16);
            Handle autoCadHandle = new Handle(handleAsLong);

            //Get the object ID from the handle
            ObjectId objectId = db.GetObjectId(false, autoCadHandle, 0);
            // The id is checked before any transaction starts: a missing or erased object throws
            // BricsCadInvalidHandleException, which carries the hex text.
            if (objectId.IsNull || objectId.IsErased)
            {
                throw new BricsCadInvalidHandleException(handleAsHexString);
            }

            using (Transaction transaction = this.Document.TransactionManager.StartTransaction())
            {
                using (BlockReference blockReference = objectId.GetObject(OpenMode.ForRead) as BlockReference)
                {
                    // A handle that resolves to something other than a block reference falls
                    // through to Commit with no change.
                    if (blockReference != null)
                    {
                        foreach (ObjectId attributeId in blockReference.AttributeCollection)
                        {
                            using (DBObject dbObject = transaction.GetObject(attributeId, OpenMode.ForRead))
                            {
                                if (dbObject is AttributeReference attributeReference && attributeReference.Tag.Equals(attributeName, StringComparison.CurrentCultureIgnoreCase))
                                {
                                    // Each attribute is opened read-only and upgraded to write
                                    // only when its tag matches, then downgraded again before it
                                    // is disposed.
                                    attributeReference.UpgradeOpen();
                                    attributeReference.TextString = attributValue;
                                    attributeReference.DowngradeOpen();
                                }
                            }
                        }
                    }
                }

                // Commit keeps the new text strings; disposing the transaction without it would
                // discard them.
                transaction.Commit();
            }
        }
        /// <summary>
        /// Finds the object at a point given in API units, after scaling the point into database
        /// units, e.g. (10, 5, 0) with DrawingScale 100 becomes (1000, 500, 0). A single pass over
        /// model space collects the block references whose extents contain the point and remembers
        /// a line that passes through it. A line wins over any block reference. Otherwise the block
        /// reference whose nested curve comes nearest is returned, provided that distance is below
        /// 20; every other case returns null.
        /// </summary>
        public override CadGraphicObject TryGetCadObject(Point3d position)
        {
            Point3d pnt = position.MultiplyBy(Drawing.DrawingInfo.DrawingScale);

            List<ObjectId> blockReferences = new List<ObjectId>();
            // Holds the last model-space line found through the point; a later match overwrites an
            // earlier one.
            ObjectId lineObjectId = ObjectId.Null;

            // Receives the id of the outer block reference whose nested curve is nearest, not the
            // id of the curve itself.
            ObjectId closestNestedItemObjectId = ObjectId.Null;

            // Stays null until the first nested curve is measured, so that first measurement
            // always becomes the starting minimum.
            double? distance = null;
            using (Transaction transaction = this.Document.Database.TransactionManager.StartTransaction())
            {


                using (BlockTable blockTable =
                       transaction.GetObject(Document.Database.BlockTableId, OpenMode.ForRead) as BlockTable)
                {
                    if (blockTable == null)
                    {
                        throw new BricsCadOpenTableException(BricsCadOpenTableException.BricsCadTable.BlockTable);
                    }

                    using (BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace],
                               OpenMode.ForRead) as BlockTableRecord)
                    {
                        if (blockTableRecord == null)
                        {
                            throw new BricsCadOpenTableException(BricsCadOpenTableException.BricsCadTable.BlockTableRecord);
                        }

                        foreach (ObjectId objectId in blockTableRecord)
                        {
                            using (var entity = transaction.GetObject(objectId, OpenMode.ForRead) as Entity)
                            {
                                if (entity == null)
                                {
                                    continue;
                                }

                                // If it is a Blockreference, store the objctId
                                if (entity is BlockReference blockReference)
                                {
                                    // Block references without Bounds are skipped, so
                                    // GeometricExtents is read only for those that report extents.
                                    if (blockReference.Bounds == null)
                                    {
                                        continue;
                                    }


                                    var bounds = blockReference.GeometricExtents;
                                    var boundingBox = new BoundingBox(bounds.MinPoint, bounds.MaxPoint);
                                    // Only references whose box contains the point are kept for
                                    // the nearest-curve pass, and none of them is also tested as a
                                    // line.
                                    if (!boundingBox.IsPointInside(pnt))
                                    {
                                        continue;
                                    }

                                    blockReferences.Add(objectId);
                                    continue;
                                }

                                if ((entity as Line) is Line line)
                                {
                                    LineSegment3d teighaLine = new LineSegment3d(line.StartPoint, line.EndPoint);
                                    // IsOn uses the default geometric tolerance, so the point has
                                    // to lie on the segment itself, not merely near it.
                                    if (teighaLine.IsOn(pnt))
                                    {
                                        lineObjectId = objectId;
                                        continue;
                                    }
                                }
                            }
                        }
                    }


                    // A line found in the first pass is returned at once, and the collected block
                    // references are never examined.
                    if (lineObjectId != ObjectId.Null)
                    {
                      
                            using (Entity line = transaction.GetObject(lineObjectId, OpenMode.ForRead) as Entity)
                            {
                                return TryCreateCadObjectFromBricsCadCurve(Drawing.DrawingInfo.DrawingScale,
                                    line, false, transaction, Document) as CadLine;
                            }
                       
                    }

                    if (blockReferences.Any())
                    {
                        foreach (ObjectId objectId in blockReferences)
                        {
                            using (var blockReference = transaction.GetObject(objectId, OpenMode.ForRead) as BlockReference)
                            {
                                if (blockReference == null)
                                {
                                    continue;
                                }

                                using (BlockTableRecord blockTableRecord = transaction.GetObject(blockReference.BlockTableRecord,
                                           OpenMode.ForRead) as BlockTableRecord)
                                {
                                    if (blockTableRecord == null)
                                    {
                                        throw new BricsCadOpenTableException(BricsCadOpenTableException.BricsCadTable.BlockTableRecord);
                                    }

                                    foreach (ObjectId id in blockTableRecord)
                                    {
                                        // Only Curve entities inside the definition are measured;
                                        // nested block references, texts and other non-curves are
                                        // skipped.
                                        using (var curve = transaction.GetObject(id, OpenMode.ForRead) as Curve)
                                        {
                                            if (curve == null)
                                            {
                                                continue;
                                            }

                                            // The pick point is moved into the block's own
                                            // coordinates with the inverse transform, and the
                                            // closest point on the curve, without extending it, is
                                            // found there. That point is then moved back, so the
                                            // distance is measured in model space; e.g. a result
                                            // of (1003, 504, 0) against the pick (1000, 500, 0)
                                            // gives length 5.
                                            Point3d closestPointToCurve =
                                                curve.GetClosestPointTo(pnt.TransformBy(blockReference.BlockTransform.Inverse()), false);
                                            Vector3d vector =
                                                closestPointToCurve.TransformBy(blockReference.BlockTransform) - pnt;

                                            double blockDistance = vector.Length;
                                            if (distance == null)
                                            {
                                                distance = blockDistance;
                                                closestNestedItemObjectId = objectId;
                                            }
                                            else if (blockDistance < distance)
                                            {
                                                distance = blockDistance;
                                                closestNestedItemObjectId = objectId;
                                            }

                                        }
                                    }
                                }
                            }
                        }
                    }

                    // The nearest block reference is returned only when its closest curve lies
                    // less than 20 database units from the scaled point; a farther one leads to
                    // null.
                    if (closestNestedItemObjectId != ObjectId.Null && distance < 20)
                    {
                        using (var nestedCurve =
                               transaction.GetObject(closestNestedItemObjectId, OpenMode.ForRead) as BlockReference)
                        {
                            return TryCreateCadObjectFromBricsCadCurve(Drawing.DrawingInfo.DrawingScale,
                                nestedCurve,
                                false, transaction, Document) as CadBlockReference;
                        }
                    }
                }
            }
            // Reached when no line passes through the point and no nested curve is close enough,
            // including when no block reference's extents contain the point.
            return null;
        }
        /// <summary>
        /// Resolves each hex handle and converts the live entities into API objects inside one read
        /// transaction, all with the current drawing scale. Null or erased ids are skipped, as are
        /// entities for which the factory returns null, so the result can be shorter than handles
        /// while keeping their order.
        /// </summary>
        public override IEnumerable<CadGraphicObject> TryGetCadObjects(IEnumerable<CadHandle> handles)
        {
            Database db = Document.Database;
            List<CadGraphicObject> graphicObjects = new List<CadGraphicObject>();
            using (Transaction transaction = db.TransactionManager.StartTransaction())
            {
                // Get the scale factor
                double scaleFactor = Drawing.DrawingInfo.DrawingScale;
                foreach (CadHandle handle in handles)
                {
                    // Convert the handle from hex to Decimal
                    long handleAsLong = Convert.ToInt64(handle.ToString(), 16);
                    // Hex text that Convert.ToInt64 cannot parse throws FormatException and ends
                    // the whole call.
                    Handle autoCadHandle = new Handle(handleAsLong);
                    ObjectId objectId = db.GetObjectId(false, autoCadHandle, 0);
                    if (objectId.IsNull || objectId.IsErased)
                    {
                        continue;
                    }

                    // get the Curve and open it for reading
                    using (Entity curveOpenForRead =
                           (Entity)transaction.GetObject(objectId, OpenMode.ForRead))
                    {
                        var cadObject = TryCreateCadObjectFromBricsCadCurve(scaleFactor, curveOpenForRead, false, transaction, Document);
                        if (cadObject != null)
                        {
                            graphicObjects.Add(cadObject);
                        }
                    }
                }
            }

            return graphicObjects;
        }

        /// <summary>
        /// Shared factory that turns an open entity into an API object. The switch picks an adapter
        /// by the entity's runtime type, the adapter receives scaleFactor, and
        /// CreateCadApiObjectFromBricsCadEntity does the conversion within the caller's
        /// transaction. Any type that matches no case returns null without creating an adapter.
        /// </summary>
        internal static CadGraphicObject TryCreateCadObjectFromBricsCadCurve(
            double scaleFactor,
            Entity entityOpenForRead,
            bool doNotUseScaleFactor,
            Transaction transaction,
            Document document)
        {
            BricsCadAdapter cadItem;
            switch (entityOpenForRead)
            {
                case Line _:
                    cadItem = new BricsCadLine(document);
                    break;
                case Circle _:
                    cadItem = new BricsCadCircle(document);
                    break;
                case Ellipse _:
                    cadItem = new BricsCadEllipse(document);
                    break;
                // Lightweight and 3D polylines share one adapter.
                case Polyline _:
                case Polyline3d _:
                    cadItem = new BricsCadPolyline(document);
                    break;
                // AttributeDefinition derives from DBText, so its case has to come before the
                // DBText case; in the reverse order the compiler rejects the AttributeDefinition
                // case as already handled.
                case AttributeDefinition _:
                    cadItem = new BricsCadAttribute(document);
                    break;
                case DBText _:
                    cadItem = new BricsCadText(document);
                    break;
                case Arc _:
                    cadItem = new BricsCadArc(document);
                    break;
                // Solid entities are converted through the hatch adapter.
                case Solid _:
                    cadItem = new BricsCadHatch(document);
                    break;
                case BlockReference _:
                    cadItem = new BricsCadBlockReference(document);
                    break;
                default:
                    return null;
            }

            // The scale is set before conversion so that the adapter already has it when
            // CreateCadApiObjectFromBricsCadEntity runs.
            cadItem.ScaleFactor = scaleFactor;
            return cadItem.CreateCadApiObjectFromBricsCadEntity(entityOpenForRead, doNotUseScaleFactor, transaction);
        }
        #endregion
    }
}
