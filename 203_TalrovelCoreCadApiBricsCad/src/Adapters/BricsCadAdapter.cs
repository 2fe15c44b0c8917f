/*
 * Moves a CadGraphicObject into the drawing's model space as a BricsCAD entity, writes later
 * changes back to that entity, and reads an entity back into a new CadGraphicObject. In each
 * direction the subclass's own copy method runs first for the geometry-specific data, then the
 * shared copy of layer, colour, line type, line weight, visibility and XData runs, all inside one
 * transaction. SubmitTo stores the new entity's handle on the object, and UpdateTo needs that
 * handle to find the entity again, so an object must be submitted or read before it can be
 * updated. Subclasses supply the concrete entity and object types and may hook in after submit or
 * update.
 */
using BCAppServ = Bricscad.ApplicationServices;
using BCEditor = Bricscad.EditorInput;
using BDbEntity = Teigha.DatabaseServices.Entity;
using OpenMode = Teigha.DatabaseServices.OpenMode;
using System;
using Talrovel.Core.CadApi.BricsCad.Exceptions;
using Talrovel.Core.CadApi.BricsCad.Tools;
using Talrovel.Core.CadApi.CadFormat;
using Talrovel.Core.CadApi.Exceptions;
using Talrovel.Core.CadApi.BricsCad.ExtensionMethods;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi;
using Bricscad.ApplicationServices;
using Teigha.DatabaseServices;
using System.Linq;

namespace Talrovel.Core.CadApi.BricsCad.Adapters
{
    /// <summary>
    /// Base for the BricsCAD adapters; a subclass fixes one entity type through the two factory
    /// methods and the two data-copy methods.
    /// </summary>
    public abstract class BricsCadAdapter : GraphicPrimitiveAdapter
    {
        #region Constructors

        /// <summary>
        /// Konstruktor <see cref="BricsCadAdapter"/>
        /// </summary>
        /// <param name="document">BricsCAD <see cref="BCAppServ.Document"/></param>
        protected BricsCadAdapter(BCAppServ.Document document)
        {
            Document = document;
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Gets the BricsCAD <see cref="BCAppServ.Document"/>
        /// </summary>
        public BCAppServ.Document Document { get; }

        /// <summary>
        /// Gets die <see cref="CadGraphicObject"/>
        /// </summary>
        protected CadGraphicObject GraphicObject => GraphicPrimitive as CadGraphicObject;

        #endregion Properties

        #region Methods

        public override void SubmitTo(IDrawing document)
        {
            base.SubmitTo(document);

            Database curDoc = Document.Database;

            // The handle can only be written back to a CadGraphicObject; if this cast gives null,
            // the method throws at the handle step below, before the transaction commits, so
            // nothing is saved.
            CadGraphicObject cadCurveOriginal = GraphicPrimitive as CadGraphicObject;

            // Creating the entity, appending it, assigning the handle and running the post-submit
            // hook all share this one transaction; nothing reaches the database unless every step
            // succeeds and Commit is reached.
            using (Transaction acTrans = curDoc.TransactionManager.StartTransaction())
            {
                using (Entity entity = CreateBricsCadEntityFromCadApiObject(GraphicPrimitive, acTrans))
                {
                    // Open the Block table for read
                    using (BlockTable acBlkTbl = acTrans.GetObject(
                        Document.Database.BlockTableId,
                        OpenMode.ForRead) as BlockTable)
                    {
                        // The as-cast yields null rather than throwing when the object is not a
                        // BlockTable, so this check turns that case into a table-specific
                        // exception.
                        if (acBlkTbl == null)
                        {
                            throw new BricsCadOpenTableException(BricsCadOpenTableException.BricsCadTable.BlockTable);
                        }
                        // Open the Block table record Model space for write
                        using (BlockTableRecord acBlkTblRec = acTrans.GetObject(
                            acBlkTbl[BlockTableRecord.ModelSpace],
                            OpenMode.ForWrite) as BlockTableRecord)
                        {
                            if (acBlkTblRec == null)
                            {
                                throw new BricsCadOpenTableException(BricsCadOpenTableException.BricsCadTable.BlockTableRecord);
                            }

                            // Append the new object to the block table record and get the ObjectId of it
                            ObjectId resultObjectId = acBlkTblRec.AppendEntity(entity);

                            // Generate and Assign Handle
                            if (cadCurveOriginal != null)
                            {
                                // The handle exists only once the entity has been appended; its
                                // text form is kept on the object and is parsed back as
                                // hexadecimal in UpdateBricsCadEntity.
                                cadCurveOriginal.Handle = resultObjectId.Handle.ToString();
                            }
                            else
                            {
                                throw new BricsCadInvalidHandleException("Null");
                            }

                            // Registers the appended entity with the transaction so that it is
                            // committed with it; this call must follow AppendEntity.
                            acTrans.AddNewlyCreatedDBObject(entity, true);

                            // Perform post submit specific actions.

                            PostEntitySubmitProcess(acTrans, entity, cadCurveOriginal, acBlkTblRec);
                        }
                    }

                    // Save the new object to the database
                    acTrans.Commit();
                }
            }
        }

        /// <summary>
        /// Hook called after the entity is appended and registered but before the commit, while
        /// model space is still open for write, so an override can add further objects in the same
        /// transaction; does nothing by default.
        /// </summary>
        public virtual void PostEntitySubmitProcess(Transaction transaction, Entity bricsCadEntity, CadGraphicObject cadGraphicObject, BlockTableRecord blockTableRecord)
        {
        }

        /// <summary>
        /// Hook called at the end of UpdateBricsCadEntity, after both copy steps, with the entity
        /// open for write inside the update transaction; does nothing by default.
        /// </summary>
        public virtual void PostEntityUpdateProcess(Transaction transaction, Entity bricsCadEntity)
        {
        }

        /// <summary>
        /// Updated das zugrunde liegende normale CAD-Objekt des BricsCadCurveAdapteres aus den Adapter-Eigenschaften
        /// </summary>
        public override void UpdateTo(IDrawing doc)
        {
            // Wenn das Bricscad-Entity nicht mehr exisitert bzw kein gültiger Handle gefunden wird
            if (string.IsNullOrEmpty(GraphicObject.Handle))
            {
                // An object without a handle was never submitted or read, so there is no entity to
                // update.
                throw new BricsCadInvalidHandleException("Null");
            }

            UpdateBricsCadEntity(GraphicObject, AssignAdapterSpecifcDataToBricsCadEntity);
        }


        /// <summary>
        /// Builds the new entity in memory; it is not in the database until SubmitTo appends it.
        /// SetDatabaseDefaults first gives it the drawing's current defaults, so any property the
        /// copy steps leave alone keeps that default, such as the layer when its name is not in the
        /// layer table.
        /// </summary>
        public virtual Entity CreateBricsCadEntityFromCadApiObject(GraphicPrimitive graphicPrimitive, Transaction transaction)
        {
            Entity bricsCadEntity = CreateConcreteAdapterEntity();

            bricsCadEntity.SetDatabaseDefaults();

            InitializeBricsCadEntity(graphicPrimitive as CadGraphicObject, bricsCadEntity, AssignAdapterSpecifcDataToBricsCadEntity, transaction);

            return bricsCadEntity;
        }

        /// <summary>
        /// Erstellt ein <see cref="CadGraphicObject"/> auf Basis des übergebenen Bricscad-Entitys
        /// </summary>
        /// <param name="entityOpenForRead">Von Bricscad eingelesenes Entity im Read-Modus</param>
        /// <param name="doNotUseScaleFactor">Dient zum Überschreiben des ScalFactors im Adapter</param>
        internal CadGraphicObject CreateCadApiObjectFromBricsCadEntity(Entity entityOpenForRead, bool doNotUseScaleFactor, Transaction transaction)
        {
            // The subclass factory supplies an empty object; the scale-factor flag is set on it
            // before any data is copied in.
            CadGraphicObject newCurve = CreateConcreteCadApiObject();

            newCurve.DoNotUseAdapterScaleFactor = doNotUseScaleFactor;

            InitializeCadApiObject(entityOpenForRead, newCurve, AssignAdapterSpecifcDataToCadApiObject, transaction);
            return newCurve;
        }

        /// <summary>
        /// Initialisiert das übergebene normale CAD-Windows-Objekt mit den Parameter des BricsCadCurveAdapteres
        /// </summary>
        protected void InitializeBricsCadEntity(CadGraphicObject cadApiObject, BDbEntity bricsCadCurve, Action<CadGraphicObject, BDbEntity, Transaction> assignAdapterSpecifcData, Transaction transaction)
        {
            Database curDoc = Document.Database;

            // Subclass data is copied first and the shared properties second, so where both set
            // the same entity property, the shared value wins.
            assignAdapterSpecifcData(cadApiObject, bricsCadCurve, transaction);

            AssignBricsCadEntityIntern(bricsCadCurve, cadApiObject, transaction, curDoc);
        }

        /// <summary>
        /// Initialisiert das übergebene normale CAD-Windows-Objekt mit den Parameter des BricsCadCurveAdapteres
        /// </summary>
        /// <param name="cadApiObject">ein beliebiges CAD-Objekt das zuvor mit <see cref="CreateBricsCadEntityFromCadApiObject"/> erstellt wurde</param>
        /// <param name="assignAdapterSpecifcData">Action-Delegate wird mit  CadPrimitive, BDbEntity, Transaction-Parameter aufgerufen</param>
        protected void UpdateBricsCadEntity(CadGraphicObject cadApiObject, Action<CadGraphicObject, BDbEntity, Transaction> assignAdapterSpecifcData)
        {
            Database database = Document.Database;
            string handle = cadApiObject.Handle.ToString();

            // The stored handle is hexadecimal text, so "1A3" becomes 419; text that is not
            // hexadecimal makes Convert.ToInt64 throw a FormatException.
            long dwgdbHandleValue = Convert.ToInt64(handle, 16);

            Handle handleValue = new Handle(dwgdbHandleValue);

            ObjectId id = database.GetObjectId(false, handleValue, 0);
            // A handle that no longer resolves, or that names an erased entity, is reported
            // together with its text.
            if (id.IsNull || id.IsErased)
            {
                throw new BricsCadInvalidHandleException(handle);
            }

            using (Transaction trans = database.TransactionManager.StartTransaction())
            {
                // The direct cast throws InvalidCastException if the handle belongs to an object
                // that is not an entity.
                using (BDbEntity entity = (BDbEntity)trans.GetObject(id, OpenMode.ForWrite))
                {
                    // Same order as on creation: subclass data first, then shared properties, then
                    // the update hook.
                    assignAdapterSpecifcData(cadApiObject, entity, trans);
                    AssignBricsCadEntityIntern(entity, cadApiObject, trans, database);
                    PostEntityUpdateProcess(trans, entity);
                }
                trans.Commit();
            }
        }

        /// <summary>
        /// Read direction of InitializeBricsCadEntity: subclass data first, then the shared
        /// properties and the handle.
        /// </summary>
        protected void InitializeCadApiObject(Entity entityOpenForRead, CadGraphicObject cadApiObject, Action<CadGraphicObject, Entity, Transaction> assignAdapterSpecifcData, Transaction transaction)
        {
            assignAdapterSpecifcData(cadApiObject, entityOpenForRead, transaction);
            AssignCadApiObjectIntern(entityOpenForRead, cadApiObject, transaction);
        }

        /// <summary>
        /// Returns a new, empty entity of the subclass's type for SubmitTo.
        /// </summary>
        protected abstract Entity CreateConcreteAdapterEntity();

        /// <summary>
        /// Returns a new object of the subclass's type; its XDaten entries decide which XData are
        /// looked for when reading.
        /// </summary>
        protected abstract CadGraphicObject CreateConcreteCadApiObject();

        /// <summary>
        /// Copies geometry-specific data from the object onto the entity, which is open for write.
        /// </summary>
        protected abstract void AssignAdapterSpecifcDataToBricsCadEntity(CadGraphicObject cadGraphicObject, Entity entity, Transaction transaction);

        /// <summary>
        /// Copies geometry-specific data from the entity, which is open for read, back onto the
        /// object.
        /// </summary>
        public abstract void AssignAdapterSpecifcDataToCadApiObject(CadGraphicObject cadGraphicObject, Entity entity, Transaction transaction);

        /// <summary>
        /// Shared write step. The layer is set only when the layer table has an entry named by
        /// LayerID; otherwise the entity keeps its current layer. Colour, line type and line weight
        /// go through the conversion extensions.
        /// </summary>
        private void AssignBricsCadEntityIntern(Entity entityOpenForWrite, CadGraphicObject cadApiObject, Transaction transaction, Database database)
        {
            using (LayerTable lyrTbl = (LayerTable)transaction.GetObject(database.LayerTableId, OpenMode.ForRead))
            {
                if (lyrTbl.Has(cadApiObject.LayerID))
                {
                    entityOpenForWrite.LayerId = lyrTbl[cadApiObject.LayerID];
                }

                entityOpenForWrite.Color = cadApiObject.Format.Color.AsBricsCadColor();
                // The line type is resolved through the transaction and database because it
                // becomes an ObjectId in this drawing.
                entityOpenForWrite.LinetypeId = cadApiObject.Format.LineType.AsBricsCadLineTypeObjectId(transaction, database);
                entityOpenForWrite.LineWeight = cadApiObject.Format.LineWeight.AsBricsCadLineWeight();
                entityOpenForWrite.Visible = cadApiObject.IsVisible;

                // Each XData entry is written as two records: its ObjectType string under
                // UniqueXdataAppId and its bytes under UniqueXdataId. Entries that are null or
                // hold no binary data are skipped entirely, including their type string.
                foreach (XData xData in cadApiObject.XDaten.Values)
                {
                    if (xData != null)
                    {
                        if (xData.ContainsBinaryData())
                        {
                            if (xData.ShouldPreconditionsBeChecked())
                            {
                                // When the entry asks for checks, a missing type string stops the
                                // whole write with an exception naming the object type, handle and
                                // centre point.
                                if (string.IsNullOrEmpty(xData.ObjectType))
                                {
                                    throw new InvalidCadObjectException(string.Format("Ungültige Type XDaten: {0} an Position {2} ; Handle {1}.", cadApiObject.GetType().Name, cadApiObject.Handle, cadApiObject.CenterPoint), cadApiObject, null);
                                }

                                if (!xData.ContainsBinaryData())
                                {
                                    throw new InvalidCadObjectException(string.Format("Ungültige Binär XDaten: {0} an Position {2} ; Handle {1}.", cadApiObject.GetType().Name, cadApiObject.Handle, cadApiObject.CenterPoint), cadApiObject, null);
                                }
                            }

                            string xdataAppId = xData.UniqueXdataAppId;
                            string xdataString = xData.ObjectType;

                            // An application name must be registered in the drawing's RegApp table
                            // before XData can be attached under it, so each name is registered
                            // just before its write.
                            BricsCadXDatenTool.CreateRegAppTableRecordIfNotExists(xdataAppId, transaction, database);
                            BricsCadXDatenTool.AddStringXData(entityOpenForWrite, xdataAppId, xdataString);

                            byte[] serializedData = xData.GetBinaryByteArray();

                            // A null byte array means only the type string is written.
                            if (serializedData != null)
                            {
                                string xdataId = xData.UniqueXdataId;

                                BricsCadXDatenTool.CreateRegAppTableRecordIfNotExists(xdataId, transaction, database);
                                BricsCadXDatenTool.AddBinaryXData(entityOpenForWrite, xdataId, serializedData);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shared read step. LayerID receives the entity's layer name, the same key the write step
        /// looks up in the layer table, and Format is replaced by a new CadFormat built from the
        /// converted colour, line type and weight.
        /// </summary>
        private void AssignCadApiObjectIntern(Entity entityOpenForRead, CadGraphicObject cadApiObject, Transaction transaction)
        {
            Database curDoc = Document.Database;

            // Adaptes Entity: Bricscad Entity als Adapter
            cadApiObject.Handle = entityOpenForRead.Handle.ToString();
            cadApiObject.LayerID = entityOpenForRead.Layer;

            var entityColor = entityOpenForRead.Color.AsCadColor();
            var lineType = entityOpenForRead.LinetypeId.AsCadLineType(transaction, curDoc);
            var lineWeight = entityOpenForRead.LineWeight.AsCadLineWeight();

            cadApiObject.IsVisible = entityOpenForRead.Visible;

            cadApiObject.Format = new GraphicPrimitives.CadFormat(entityColor, lineType, lineWeight);

            // Only entries already present in XDaten are filled; XData stored on the entity under
            // other names are not read. An empty type string, or an empty or missing byte array,
            // leaves that entry's current value unchanged.
            foreach (XData xData in cadApiObject.XDaten.Values)
            {
                string xdataAppId = xData.UniqueXdataAppId;
                string xdataString = BricsCadXDatenTool.TryGetExtendedDataString(entityOpenForRead, xdataAppId);

                if (!string.IsNullOrEmpty(xdataString))
                {
                    xData.ObjectType = xdataString;
                }

                string xdataId = xData.UniqueXdataId;
                byte[] serializedDat = BricsCadXDatenTool.GetChunkByteArray(entityOpenForRead, xdataId);

                if (serializedDat != null && serializedDat.Any())
                {
                    xData.SetBinaryData(serializedDat);
                }
            }
        }

        #endregion Methods
    }
}
