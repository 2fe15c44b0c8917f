/*
 * Places one library component at a fixed point without prompting. ExecuteInternal looks up the
 * component by its symbol id and has the pipework library build the entity and its CAD block
 * reference. It then saves the entity to the block reference and moves the reference to the stored
 * position. Finally it adds the reference to the drawing between the entity's adding and added
 * hooks, and returns success whenever no call throws.
 */
using Teigha.Geometry;
using Talrovel.Core.BauteilLibrary.Model;
using Talrovel.Core.BauteilLibrary.Repositories;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Core.EntityModel.Pipework.Layermodel;

namespace Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction
{
    /// <summary>
    /// Inserts one library component at a given position, without prompting; the placement steps of
    /// AddComponentInteractiveFunction.
    /// </summary>
    public class AddComponentFunction : DrawingFunction
    {
        private readonly bool _dinMode;
        private readonly GewerkId _gewerk;
        private readonly LogicalLayer _logicalLayer;
        private readonly string _symbolId;
        private readonly Point3d _position;

        public AddComponentFunction(ICadEditor cadEditor, GewerkId gewerk, LogicalLayer logicalLayer, string symbolId, Point3d position, bool dinMode) : base(cadEditor)
        {
            _gewerk = gewerk;
            _logicalLayer = logicalLayer;
            _symbolId = symbolId;
            _position = position;
            _dinMode = dinMode;
        }

        public override DrawingFunctionReturnValue ExecuteInternal()
        {
            var component = ComponentRepository.DefaultInstance.GetComponent(new ComponentId(_symbolId));
            var entity = EntityModel.Pipework.BauteilLibrary.Instance.CreateEntity(component, Drawing, Drawing.DrawingInfo.DrawingType, _dinMode);
            // Only an entity that asks for its default layer passes it; otherwise null goes to the
            // block reference lookup.
            var insertLayer = entity.InsertIntoDefaultLayer ? entity.GetDefaultLayer() : null;
            var blockReference = EntityModel.Pipework.BauteilLibrary.Instance.GetCadBlockReference(_gewerk, _logicalLayer, component, Drawing, _dinMode, false, false, insertLayer);
            entity.Save(blockReference);
            entity.OnAddingEntity();
            // The position is set after saving and before the add, so the reference enters the
            // drawing at its place.
            blockReference.Position = _position;
            Drawing.CadObjects.Add(blockReference);
            // Runs only once the reference is among the drawing's objects; OnAddingEntity ran
            // before the add.
            entity.OnEntityAdded();
            return DrawingFunctionReturnValue.Success;
        }
    }
}
