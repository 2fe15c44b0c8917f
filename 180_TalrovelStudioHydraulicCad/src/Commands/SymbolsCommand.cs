/*
 * Base command for symbol placement that resolves which component to insert and places its block.
 * GetUserInputWhenCalledAsCommand uses the already selected entity, or lets the user pick a block
 * reference linked to an entity, and looks up the component from that entity's SymbolId.
 * GetUserInput also asks for a crossing line. SmartInsertSymbolEntitiyToPoint creates a block for
 * SymbolToInsert, rotates and positions it, adds it, writes the entity data onto it and, in smart
 * mode, runs the entity's added handling.
 */
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Studio.EntityModel.Commands;
using Talrovel.Studio.Hydraulic.Cad.SymbolLibrary;
using System.Windows.Forms;
using Teigha.Geometry;

namespace Talrovel.Studio.Hydraulic.Cad.Commands
{
    public class SymbolsCommand : CadEntityCommand
    {
        public IComponent SymbolToInsert { get; set; }

        public Keys CancelKey { get; set; }

        #region Bauteile einfügen

        /// <summary>
        /// Returns false when the pick is cancelled, is not a block reference or has no entity;
        /// SelectedEntity is set only when an entity is found.
        /// </summary>
        protected bool GetUserInputWhenCalledAsCommand()
        {
            CadBlockReference cadBlockReference;

            if (SelectedEntity == null)
            {
                PickBoxSelectionResult selectionResult = CadDocument.UserActions.StartPickBoxSelection("Zu platzierendes Symbol ?");
                if (selectionResult == null || selectionResult.SelectedObject == null)
                    return false;
                cadBlockReference = selectionResult.SelectedObject as CadBlockReference;
                if (cadBlockReference == null)
                    return false;

                SelectedEntity = EntityRepository.GetEntity<RohrnetzBaseEntity>(cadBlockReference.Handle);
                if (SelectedEntity == null)
                    return false;
            }
            else
            {
                cadBlockReference = SelectedEntity.GetCadObject() as CadBlockReference;
            }
            if (cadBlockReference == null)
                return false;

            // SymbolId is used here, not OriginalSymbolId.
            var symbolId = SelectedEntity.SymbolId;
            SymbolToInsert = BauteilLibrary.Instance.GetSymbol(new Core.BauteilLibrary.Model.ComponentId(symbolId));

            return true;
        }

        public override bool GetUserInput()
        {
            if (SymbolToInsert == null)
            {
                if (!GetUserInputWhenCalledAsCommand())
                    return false;
            }

            // The line is picked on layer "0"; CrossingLine stays null until this runs.
            CrossingLine = CadDocument.UserActions.StartTwoConnectedPointSelection("Schnittlinie ?", layer: "0");
            return true;
        }

        protected CadLine CrossingLine;

        /// <summary>
        /// Needs SymbolToInsert to be set, since the block is built from it rather than from the
        /// entity.
        /// </summary>
        protected EntityAddedStatus SmartInsertSymbolEntitiyToPoint(RohrnetzEntity entityToInsert,
                                                                    Point3d position, string layerToInsert, double rotationInDegree = 0d, bool useSmartInsert = true, double? forcedAngle = null)
        {
            CadBlockReference newCadBlockRef = BauteilLibrary.Instance.GetCadBlockReference(SymbolToInsert, layerToInsert, CadDocument.Drawing, false);
            // A forced angle beats the given rotation; a rotation of 0 leaves whatever rotation
            // the library gave the new block.
            if (forcedAngle.HasValue)
            {
                newCadBlockRef.RotationZ = (double)forcedAngle;
            }
            else if (rotationInDegree != 0d)
            {
                newCadBlockRef.RotationZ = rotationInDegree;
            }
            newCadBlockRef.Position = position;
            CadDocument.Drawing.CadObjects.Add(newCadBlockRef, true);
            entityToInsert.Save(newCadBlockRef); // so wird sichergestellt, dass die SymbolID und OriginalSymbolID in XData geschrieben wird
            CadDocument.Drawing.CadObjects.Update(newCadBlockRef, true);

            // Without smart insert, the result is reported as Added without running the entity's
            // added handling or asking for a redraw.
            if (!useSmartInsert)
                return EntityAddedStatus.Added;

            EntityAddedStatus status = entityToInsert.OnEntityAddedWithStatus();
            CadEditor.RequestRedraw();
            return status;
        }
        #endregion
    }
}
