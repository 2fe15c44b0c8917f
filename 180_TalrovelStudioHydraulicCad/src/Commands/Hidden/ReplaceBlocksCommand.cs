/*
 * Replaces every block reference that shows the same block as a picked source reference with a new
 * reference to a picked target block. GetUserInput must run first, since it fills the three fields
 * that ExecuteNonInteractive reads. Each replacement gets its entity data through the overridable
 * CopyXdata before the old reference is erased and the new one is added.
 */
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Studio.Engine.CommandModel;
using Teigha.Geometry;

namespace Talrovel.Studio.Hydraulic.Cad.Commands.Hidden
{
    using System.Linq;
    using Common.Exceptions;
    using Common.UiServices.Messages;

    [CommandRegistration("ReplaceBlocks", Hidden = true)]
    internal class ReplaceBlocksCommand : RenewComponentXDataCommand
    {
        private CadBlockReference _sourceBlockRef;
        private string _sourceLayerId;
        private CadBlockReference _targetBlockRef;
        
        public ReplaceBlocksCommand(IMessageCollection messageCollection)
            : base(messageCollection)
        {
        }

        public override void ExecuteNonInteractive()
        {
            var blockRefsWithSameNameAsSourceBlockRef = CadDocument
                .Drawing
                .CadObjects.GetCadObjects<CadBlockReference>()
                .Where(blockRef => blockRef.ReferencedBlockName == _sourceBlockRef.ReferencedBlockName);
            foreach (var blockRef in blockRefsWithSameNameAsSourceBlockRef)
            {
                // The new reference is built at the origin with scale 1 and then placed by copying
                // the old reference's matrix and position. Every new reference goes on the layer
                // of the picked source reference, not on the layer of the reference it replaces.
                var newBlockRef = new CadBlockReference(_targetBlockRef.ReferencedBlock,
                    Point3d.Origin, 1)
                    {
                        Matrix = blockRef.Matrix,
                        Position = blockRef.Position,
                        LayerID = _sourceLayerId
                    };
                CopyXdata(newBlockRef, blockRef);
                CadDocument.Drawing.CadObjects.Erase(blockRef);
                CadDocument.Drawing.CadObjects.Add(newBlockRef, true);
            }
        }

        /// <summary>
        /// Gives the new reference fresh default entity data and ignores the old reference's data;
        /// ReplaceEntityCommand overrides this to carry the data over.
        /// </summary>
        protected virtual void CopyXdata(CadBlockReference newBlockRef, CadBlockReference oldBlockRef)
        {
            AddDefaultEntityData(newBlockRef);
        }

        public override bool GetUserInput()
        {
            var selection = CadDocument.UserActions.StartPickBoxSelection("Block wählen der ersetzt werden soll: ");
            // A cancelled pick, or a pick that hits anything other than a block reference, aborts
            // the command with an exception.
            if (selection == null || selection.SelectedObject as CadBlockReference == null)
            {
                throw new InvalidUserOperationException("Ungültige Auswahl, bitte wählen Sie eine Blockreferenz aus!", false);
            }
            _sourceBlockRef = selection.SelectedObject as CadBlockReference;
            _sourceLayerId = _sourceBlockRef.LayerID;
            selection = CadDocument.UserActions.StartPickBoxSelection("Block wählen mit dem ersetzt werden soll: ");
            if (selection == null || selection.SelectedObject as CadBlockReference == null)
            {
                throw new InvalidUserOperationException("Ungültige Auswahl, bitte wählen Sie eine Blockreferenz aus!", false);
            }
            _targetBlockRef = selection.SelectedObject as CadBlockReference;
            return true;
        }
    }
}
