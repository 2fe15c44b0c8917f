/*
 * Strategy that lets the user re-place a block reference entity and then moves the entity to the
 * chosen position. The block is turned into the UCS frame for the interactive insert, turned back
 * afterwards and, if Z is ignored, kept at its original height.
 */
using System;
using Talrovel.Common;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.TeighaExtensions;
using Talrovel.Core.BauteilLibrary.Repositories;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Core.BauteilLibrary.Contracts;
using Teigha.Geometry;

namespace Talrovel.Core.EntityModel.SmartFunctions.SmartMove
{
    public class SmartMoveBauteilStrategy : SmartMoveStrategy
    {
        private readonly bool _ignoreZ;
        private readonly IComponentRepository _componentRepository;

        public SmartMoveBauteilStrategy(ICadEditor cadEditor, bool ignoreZ = false)
            : base(cadEditor)
        {
            _ignoreZ = ignoreZ;
            _componentRepository = ComponentRepository.DefaultInstance;
        }

        public override bool Execute(CadEntity selectedEntity, Point3d? selectedPoint)
        {
            // The drawing's own object is looked up by the entity's handle; anything that is not a
            // block reference aborts with false.
            var selectedCadObject = CadEditor.Drawing.CadObjects.GetCadObject(selectedEntity.Handle) as CadBlockReference;
            if (selectedCadObject == null)
                return false;
            // The position before the user picks is kept for the Z correction below.
            var oldPosition = selectedCadObject.Position;

            var ucs = CadEditor.GetUcs();

            // Das Bauteil muss zur Bestimmung, wohin man es verschieben will, aus der Sicht seines Elternobjektes stehen:
            // Anderenfalls landen wir, wenn Position != SnapPoint !!!   :-(
            selectedCadObject.RotationZ -= ucs.GetRotationZ() * 180 / Math.PI;
            if (!CadEditor.UserActions.InsertBlockReference(string.Format("Wohin verschieben ({0})?", selectedEntity.LocalizedEntityTypeName), selectedCadObject, 45, false))
                return false;
            // The entity's own CadObject serves as the "before" state for MoveEntity, while
            // selectedCadObject holds the new placement.
            var originalCadObject = selectedEntity.GetCadObject() as CadBlockReference;
            if (originalCadObject == null)
                return false;
            selectedCadObject.RotationZ += ucs.GetRotationZ() * 180 / Math.PI;

            if (_ignoreZ)
            {
                selectedCadObject.Position = CorrectDisplacement(oldPosition, selectedCadObject.Position, ucs);
            }

            selectedEntity.MoveEntity(originalCadObject, selectedCadObject, _componentRepository);
            return true;
        }

        /// <summary>
        /// Applies the UCS matrix to both points, keeps the picked X and Y and the original Z, then
        /// applies the inverse. For example, with p0 at UCS Z 5 and a pick at UCS (10, 20, 0), the
        /// result is UCS (10, 20, 5).
        /// </summary>
        private static Point3d CorrectDisplacement(Point3d p0, Point3d p1Plane, Matrix3d ucs)
        {
            var fromCurrentUcs = ucs;
            var toCurrentUcs = ucs.Inverse();

            var p0Ucs = p0.TransformBy(fromCurrentUcs);
            var p1PlaneUcs = p1Plane.TransformBy(fromCurrentUcs);
            var p1CorrectedUcs = new Point3d(p1PlaneUcs.X, p1PlaneUcs.Y, p0Ucs.Z);

            var p1Corrected = p1CorrectedUcs.TransformBy(toCurrentUcs);
            return p1Corrected;
        }

    }
}
