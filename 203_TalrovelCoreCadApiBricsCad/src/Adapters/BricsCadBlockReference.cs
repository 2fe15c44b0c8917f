/*
 * Adapts block references, which cannot be created as bare entities. Creation instead looks up the
 * referenced block by name and builds a BlockReference bound to it, then sets its transform from
 * the scaled matrix. SubmitTo registers the referenced block with the drawing before the base
 * submission runs. Once the reference is in the database, PostEntitySubmitProcess adds an
 * attribute reference for each attribute definition in the block, skipping dynamic blocks and
 * xrefs. Reading back copies the transform and block name and tries to rebuild the referenced
 * block as a CAD API block.
 */
using System;
using Teigha.DatabaseServices;
using Bricscad.Runtime;
using Teigha.Geometry;
using BricscadApp;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.BricsCad.Exceptions;
using Talrovel.Core.CadApi.CadFormat;
using Talrovel.Core.CadApi.BricsCad.Tools;

namespace Talrovel.Core.CadApi.BricsCad.Adapters
{
    /// <summary>
    /// Represents a Bricscad implementation of the BlockReference adapter.
    /// </summary>
    public class BricsCadBlockReference : BricsCadAdapter
    {
        public BricsCadBlockReference(Bricscad.ApplicationServices.Document document)
            : base(document)
        {
        }

        protected override Entity CreateConcreteAdapterEntity()
        {
            // A BlockReference needs the ObjectId of an existing block, so creation goes through
            // CreateBricsCadEntityFromCadApiObject instead of this factory.
            throw new NotSupportedException();
        }

        protected override CadGraphicObject CreateConcreteCadApiObject()
        {
            return new CadBlockReference();
        }

        public override void SubmitTo(IDrawing document)
        {
            CadBlockReference cadBlockReference = GraphicPrimitive as CadBlockReference;

            // The referenced block is added to the drawing's Blocks before the base submission. If
            // the primitive is not a CadBlockReference, only the base submission runs.
            if (cadBlockReference != null)
                document.Blocks.Add(cadBlockReference.ReferencedBlock);

            base.SubmitTo(document);
        }

        /// <summary>
        /// Used before a BricsCad Entity is posted to the database.
        /// </summary>
        public override Entity CreateBricsCadEntityFromCadApiObject(GraphicPrimitive graphicPrimitive, Transaction transaction)
        {
            // This is a direct cast, so a primitive of another type throws InvalidCastException
            // instead of being ignored.
            CadBlockReference cadBlockReference = (CadBlockReference)graphicPrimitive;

            Database acCurDb = Document.Database;

            using (BlockTable blockTable = transaction.GetObject(acCurDb.BlockTableId, OpenMode.ForRead) as BlockTable)
            {
                if (blockTable == null)
                    throw new BricsCadOpenTableException(BricsCadOpenTableException.BricsCadTable.BlockTable);

                // An unknown block name stops creation with BricsCadMissingEntityException
                // carrying that name.
                if(!blockTable.Has(cadBlockReference.ReferencedBlockName))
                    throw new BricsCadMissingEntityException("Block: " + cadBlockReference.ReferencedBlockName);

                ObjectId id = blockTable[cadBlockReference.ReferencedBlockName];
                // The reference starts at the origin. Its real placement comes from the
                // BlockTransform set by AssignAdapterSpecifcDataToBricsCadEntity, which is passed
                // to InitializeBricsCadEntity below.
                BlockReference bricsCadBlockReference = new BlockReference(Point3d.Origin, id);


                InitializeBricsCadEntity(cadBlockReference, bricsCadBlockReference, AssignAdapterSpecifcDataToBricsCadEntity, transaction);

                return bricsCadBlockReference;
            }
        }

        /// <summary>
        /// Is called after ar Entity is appended to the database to create the BricsCad attributes.
        /// </summary>
        public override void PostEntitySubmitProcess(Transaction transaction, Entity bricsCadEntityOpenForWrite, CadGraphicObject cadGraphicObject, BlockTableRecord blockTableRecord)
        {
            BlockReference bricsCadBlockReference = bricsCadEntityOpenForWrite as BlockReference;

            if (bricsCadBlockReference == null)
                return;

            // Dynamic blocks, and references marked as xrefs, get no attribute references from
            // this method.
            if (bricsCadBlockReference.IsDynamicBlock)
                return;

            CadBlockReference cadBlockReference = cadGraphicObject as CadBlockReference;

            if (cadBlockReference != null)
            {
                if (cadBlockReference.IsXref)
                return;
            }

            // The loop walks every entity in the referenced block definition and opens each one
            // for read. Only attribute definitions produce an AttributeReference.
            using (BlockTableRecord blockTableRefRecord = transaction.GetObject(bricsCadBlockReference.BlockTableRecord, OpenMode.ForRead) as BlockTableRecord)
            {
                foreach (ObjectId objectId in blockTableRefRecord)
                {
                    using (DBObject dbEntity = objectId.GetObject(OpenMode.ForRead))
                    {
                        AttributeDefinition attDef = dbEntity as AttributeDefinition;

                        if (attDef != null)
                        {
                            using (AttributeReference attRef = new AttributeReference())
                            {
                                // SetAttributeFromBlock applies the block transform, the position
                                // is explicitly moved by the same matrix, and text and tag are
                                // copied. Each new reference therefore starts with its
                                // definition's default text.
                                attRef.SetAttributeFromBlock(attDef, bricsCadBlockReference.BlockTransform);
                                attRef.Position = attDef.Position.TransformBy(bricsCadBlockReference.BlockTransform);
                                attRef.TextString = attDef.TextString;
                                attRef.Tag = attDef.Tag;

                                // Each attribute reference is appended to this reference's
                                // attribute collection.
                                bricsCadBlockReference.AttributeCollection.AppendAttribute(attRef);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Is called after an Entity modification is comitted to the database.
        /// </summary>
        public override void PostEntityUpdateProcess(Transaction transaction, Entity bricsCadEntity)
        {
        }

        protected override void AssignAdapterSpecifcDataToBricsCadEntity(CadGraphicObject cadGraphicObject, Entity entity, Transaction transaction)
        {
            CadBlockReference cadBlockReference = cadGraphicObject as CadBlockReference;

            if (cadBlockReference == null)
                return;

            BlockReference bricsCadBlockReference = entity as BlockReference;

            if (bricsCadBlockReference == null)
                return;

            cadBlockReference.InitScaleData();
            cadBlockReference.MultiplyScaleData(ScaleFactor);

            // Insertion point, rotation and scale all travel in one matrix, which is multiplied by
            // ScaleFactor before being written.
            bricsCadBlockReference.BlockTransform = cadBlockReference._scaleData._matrix;
        }

        /// <summary>
        /// Returns a flag for the validity of a BricsCad block name.
        /// </summary>
        public static bool IsValidBlockName(string blockName)
        {
            // With this rule, "*U3", the empty string and null all give false, while "Door" gives
            // true.
            return !string.IsNullOrEmpty(blockName) && !blockName.StartsWith("*"); // Anonymous block names cause crashes.
        }

        public override void AssignAdapterSpecifcDataToCadApiObject(CadGraphicObject cadGraphicObject, Entity entity, Transaction transaction)
        {
            CadBlockReference cadBlockReference = cadGraphicObject as CadBlockReference;

            if (cadBlockReference == null)
                return;

            BlockReference bricsCadBlockReference = entity as BlockReference;

            if (bricsCadBlockReference == null)
                return;

            // The matrix follows the same divide-then-assign order as the other adapters, and it
            // is handled before the block name is read.
            cadBlockReference._scaleData._matrix = bricsCadBlockReference.BlockTransform;

            cadBlockReference.DivideScaleData(ScaleFactor);
            cadBlockReference.AssignScaleData();

            string referencedBlockName = bricsCadBlockReference.Name;

            cadBlockReference.ReferencedBlockName = referencedBlockName;

            // The referenced block is built from the block table by name, using the same
            // transaction, database and ScaleFactor as this reference.
            cadBlockReference.ReferencedBlock = BricsCadBlockTableTools.TryCreateCadApiBlockFromBlockName(referencedBlockName, transaction, Document.Database, ScaleFactor, Document);
        }
    }
}
