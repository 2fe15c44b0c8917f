/*
 * Drags a block reference by position only. Sampler stores each new cursor point in Position and
 * Update copies it onto the block. Rotation is read from the block at construction, but Update
 * never writes it back. Append adds the entity to model space and returns its handle, and
 * DisposeEntity disposes the entity directly.
 */
using Bricscad.ApplicationServices;
using Bricscad.EditorInput;

using Teigha.DatabaseServices;
using Teigha.Geometry;

namespace Talrovel.Dpni.BricsCad.Commands
{
    public class MyBlockReferenceJig2 : EntityJig
    {
        private readonly BlockReference _blockReference;

        public MyBlockReferenceJig2(BlockReference blockReference, Document document)
            : base(blockReference)
        {
            _blockReference = blockReference;

            Rotation = blockReference.Rotation;
            Document = document;
        }

        public Document Document { get; }

        /// <summary>
        /// Never set from the block, so it starts at the default point (0,0,0); a first sample at
        /// the origin therefore reports NoChange.
        /// </summary>
        public Point3d Position { get; protected set; }

        public double Rotation { get; protected set; }

        #region Dependency functions

        protected override bool Update()
        {
            _blockReference.Position = Position;

            return true;
        }

        protected override SamplerStatus Sampler(JigPrompts prompts)
        {
            var prOpts = new JigPromptPointOptions
            {
                UserInputControls =
                    UserInputControls.Accept3dCoordinates
                        | UserInputControls.NoNegativeResponseAccepted
                        | UserInputControls.GovernedByOrthoMode
                        | UserInputControls.UseBasePointElevation
            };



            var pr = prompts.AcquirePoint(prOpts);

            if (pr.Status != PromptStatus.OK)
            {
                return SamplerStatus.Cancel;
            }

            // IsEqualTo compares within the global tolerance, so tiny cursor jitter does not
            // trigger a redraw.
            if (pr.Value.IsEqualTo(Position))
            {
                return SamplerStatus.NoChange;
            }

            Position = pr.Value;

            return SamplerStatus.OK;
        }
        #endregion

        #region Additional functions
        /// <summary>
        /// Returns the new entity's handle as a string, or null when the block table or model space
        /// cannot be opened as the expected types. In that case the transaction is disposed without
        /// being committed.
        /// </summary>
        public string Append()
        {
            string handle;

            // Get a pointer to the current database
            var db = Document.Database;

            // Start a transaction
            using (var acTrans = db.TransactionManager.StartTransaction())
            {
                // Open the Block table for read
                using var acBlkTbl = acTrans.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;

                // Check if it is not null
                if (acBlkTbl == null)
                {
                    return null;
                }

                // Open the Block table record Model space for write
                using var acBlkTblRec = acTrans.GetObject(acBlkTbl[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;

                // Check if it is not null
                if (acBlkTblRec == null)
                {
                    return null;
                }

                
                handle = acBlkTblRec.AppendEntity(Entity).Handle.ToString();
                
                // The transaction must be told about the new object before Commit.
                acTrans.AddNewlyCreatedDBObject(Entity, true);

                acTrans.Commit();
            }

            return handle;
        }

        public void DisposeEntity()
        {
            Entity.Dispose();
        }
        #endregion
    }
}
