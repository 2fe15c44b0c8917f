/*
 * Moves a component that is drawn as a block reference. The user places the block at a new spot,
 * and the old and new placements are then passed to the entity's MoveEntity together with the
 * component repository. The entity is highlighted only while the user picks the target, and the
 * highlight is removed on every path that gets past the first step.
 */
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.TeighaExtensions;
using Talrovel.Core.EntityModel.Enities;
using System;
using Teigha.Geometry;

namespace Talrovel.Studio.Hydraulic.Cad.Commands.SmartMoveEntityCmd
{
    public class SmartMoveBauteilStrategy : SmartMoveStrategy
    {
        private readonly IComponentRepository _bauteilRepository;

        public SmartMoveBauteilStrategy(IExtendedCadEditor cadEditor, IComponentRepository bauteilRepository) : base(cadEditor)
        {
            _bauteilRepository = bauteilRepository;
        }

        public override bool Execute(CadEntity selectedEntity, Point3d? selectedPoint)
        {
            selectedEntity.Highlight(CadEditor, true);
            // The block is fetched again from the drawing by handle, so oldBauteil holds the
            // placement from before the move.
            var oldBauteil = CadEditor.Drawing.CadObjects.GetCadObject(selectedEntity.Handle) as CadBlockReference;
            if (oldBauteil == null)
            {
                selectedEntity.Highlight(CadEditor, false);
                return false;
            }
            Matrix3d ucs = CadEditor.GetUcs();
            oldBauteil.RotationZ -= ucs.GetRotationZ() * 180 / Math.PI;
            var result = CadEditor.UserActions.InsertBlockReference(
                $"Wohin verschieben ({selectedEntity.LocalizedEntityTypeName})?",
                oldBauteil);
            selectedEntity.Highlight(CadEditor, false);
            // The entity's CAD object is read again after the prompt. If it is no longer a block
            // reference, the method returns false before the rotation is restored and before
            // MoveEntity runs.
            var movedBauteil = selectedEntity.GetCadObject() as CadBlockReference;
            if (movedBauteil == null)
            {
                return false;
            }
            oldBauteil.RotationZ += ucs.GetRotationZ() * 180 / Math.PI;
            selectedEntity.MoveEntity(movedBauteil, oldBauteil, _bauteilRepository);
            // Returns the result of the insertion prompt, while MoveEntity has already run
            // whatever that result was.
            return result;
        }
    }
}
