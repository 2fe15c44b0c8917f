using Talrovel.Core.CadApi.GraphicPrimitives;
using Teigha.Geometry;

namespace Talrovel.Core.EntityModel.Enities
{
    /// <summary>
    /// Base class for symbols that are Block References.
    /// </summary>
    /// <typeparam name="TEntity">The target entity.</typeparam>
    public abstract class BlockReferenceSymbol<TEntity> : CadSymbol<TEntity>
        where TEntity : CadEntity, new()
    {
        /// <summary>
        /// The referenced block
        /// </summary>
        public CadBlock ReferencedBlock { get; set; }

        /// <summary>
        /// The CadBlockReference insertion point.
        /// </summary>
        public Point3d InsertionPoint { get; set; }

        /// <summary>
        /// The rotation of the block reference.
        /// </summary>
        public double[] Rotation { get; set; }
        /// <summary>
        /// Initializes an instance of a block reference symbol.
        /// </summary>
        public BlockReferenceSymbol()
        {
        }

        /// <summary>
        /// Initializes an instance of a block reference symbol.
        /// </summary>
        /// <param name="referencedBlock">The referenced block.</param>
        /// <param name="insertionPoint">The CadBlockReference insertion point.</param>
        /// <param name="rotation">The rotation of the block reference.</param>
        public BlockReferenceSymbol(CadBlock referencedBlock, Point3d insertionPoint, double[] rotation = null)
        {
            // Rotation may be null, meaning the block reference keeps its default rotation.
            ReferencedBlock = referencedBlock;
            InsertionPoint = insertionPoint;
            Rotation = rotation;
        }

        protected override CadGraphicObject CreateCadObject()
        {
            // The scale is always 1.0; symbols cannot set a different scale.
            var blockReference = new CadBlockReference(ReferencedBlock, InsertionPoint, 1.0);
            // When set, Rotation must hold at least three values, read as X, Y and Z; a shorter
            // array throws.
            if (Rotation != null)
            {
                blockReference.RotationX = Rotation[0];
                blockReference.RotationY = Rotation[1];
                blockReference.RotationZ = Rotation[2];
            }

            return blockReference;
        }
    }
}
