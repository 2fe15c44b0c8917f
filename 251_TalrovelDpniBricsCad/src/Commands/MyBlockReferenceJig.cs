/*
 * Drags a block reference interactively. Sampler reads cursor points into SamplerPosition, and
 * Update writes either SnapPosition (while a snap is active between OnSnapFound and OnSnapLost) or
 * SamplerPosition to the block, together with the accumulated Rotation. Append then adds the
 * entity to model space and returns its handle, and DisposeEntity disposes the jigged entity
 * directly.
 */
using Bricscad.ApplicationServices;
using Bricscad.EditorInput;

using Teigha.DatabaseServices;
using Teigha.Geometry;

namespace Talrovel.Dpni.BricsCad.Commands
{
    public class MyBlockReferenceJig : EntityJig
    {
        private readonly BlockReference _blockReference;
        /// <summary>
        /// True from OnSnapFound until OnSnapLost; while it is true, Update places the block at
        /// SnapPosition instead of the cursor point.
        /// </summary>
        private bool _overridePosition;

        public MyBlockReferenceJig(BlockReference blockReference, Document document)
            : base(blockReference)
        {
            _blockReference = blockReference;

            // Start from the block's current position, so a first sample at that same spot reports
            // NoChange.
            SamplerPosition = blockReference.Position;
            Rotation = blockReference.Rotation;
            Document = document;
            _overridePosition = false;
        }

        public Document Document { get; }

        public Point3d SamplerPosition { get; protected set; }

        public Point3d SnapPosition { get; protected set; }

        public double Rotation { get; protected set; }

        #region Dependency functions

        protected override bool Update()
        {
            if (_overridePosition)
            {
                _blockReference.Position = SnapPosition;
            }
            else {
                _blockReference.Position = SamplerPosition;
            }

            // Rotation is reapplied on every update, so a change made through AddRotation shows on
            // the next redraw.
            _blockReference.Rotation = Rotation;
            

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

            // A move smaller than the global point tolerance counts as no change. The comparison
            // uses SamplerPosition, not SnapPosition.
            if (pr.Value.DistanceTo(SamplerPosition) < Tolerance.Global.EqualPoint)
            {
                return SamplerStatus.NoChange;
            }

            SamplerPosition = pr.Value;

            return SamplerStatus.OK;
        }
        #endregion

        #region Additional functions
        /// <summary>
        /// Returns the new entity's handle as a string, or null if the block table or model space
        /// cannot be opened as the expected types. In that case the transaction is disposed without
        /// Commit.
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

                
                // AppendEntity adds the entity to the database, which gives it the handle read
                // here.
                handle = acBlkTblRec.AppendEntity(Entity).Handle.ToString();
                

                // The transaction must be told about the new object before Commit.
                acTrans.AddNewlyCreatedDBObject(Entity, true);

                acTrans.Commit();
            }

            return handle;
        }

        public void AddRotation(double rotation)
        {
            // Values add up: starting at 0.5, calls with 0.25 and then 0.25 give a Rotation of
            // 1.0.
            Rotation += rotation;
        }

        public void OnSnapFound(Point3d snapPoint)
        {
            _overridePosition = true;
            // The snap point is only stored here; the block moves there on the next Update.
            SnapPosition = snapPoint;
        }

        public void OnSnapLost()
        {
            _overridePosition = false;
        }

        public void DisposeEntity()
        {
            Entity.Dispose();
        }
        #endregion
    }
}
