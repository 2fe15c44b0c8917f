/*
 * Describes a symbol drawn as a reference to a CAD block, holding the referenced block, its
 * insertion point and an optional rotation array, which the constructor or the properties fill.
 * Its CreateCadObject override returns null rather than building a graphic object.
 */
using Talrovel.Studio.CadApi;
using Talrovel.Studio.CadApi.GraphicPrimitives;
using Talrovel.Studio.CadApi.GraphicPrimitives.Interfaces;

namespace Talrovel.Studio.EntityModel
{
    public abstract class BlockReferenceSymbol<TEntity> : CadSymbol<TEntity>
        where TEntity : CadEntity, new()
    {
        private CadBlock _referencedBlock;
        private Teigha.Geometry.Point3d _insertionPoint;
        private double[] _rotation;

        public CadBlock ReferencedBlock
        {
            get { return _referencedBlock; }
            set { _referencedBlock = value; }
        }

        public Teigha.Geometry.Point3d InsertionPoint
        {
            get { return _insertionPoint; }
            set { _insertionPoint = value; }
        }


        public double[] Rotation
        {
            get { return _rotation; }
            set { _rotation = value; }
        }

        public BlockReferenceSymbol()
            : base()
        {
        }

        /// <summary>
        /// Rotation defaults to null; the array is kept by reference, so later changes to the
        /// caller's array show through the Rotation property.
        /// </summary>
        public BlockReferenceSymbol(CadBlock referencedBlock, Teigha.Geometry.Point3d insertionPoint, double[] rotation = null)
            : base()
        {
            _referencedBlock = referencedBlock;
            _insertionPoint = insertionPoint;
            _rotation = rotation;
        }

        protected override CadGraphicObject CreateCadObject()
        {
            return null;
        }
    }
}
