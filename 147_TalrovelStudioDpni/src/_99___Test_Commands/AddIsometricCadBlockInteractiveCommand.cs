/*
 * A test command that builds an isometric CAD block, adds it to the drawing's blocks, and asks the
 * editor to insert a reference to it interactively. The drawing is taken from the editor when the
 * command is constructed.
 */
using System.Windows.Forms;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.Isometric.CadBlockGeneration;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.EntityModel.Commands;

namespace Talrovel.Studio.Dpni._99___Test_Commands
{
    [CommandRegistration("AddIsometricCadBlockInteractive")]
    internal class AddIsometricCadBlockInteractiveCommand : CadEntityCommand
    {
        private readonly ICadEditor _cadEditor;
        private readonly IDrawing _drawing;

        public AddIsometricCadBlockInteractiveCommand(ICadEditor cadEditor)
        {
            _cadEditor = cadEditor;
            _drawing = cadEditor.Drawing;
        }

        public override void ExecuteNonInteractive()
        {
   
        }

        public override bool GetUserInput()
        {
            var isoBlock = new IsometricCadBlockCreationService().CreateIsometricCadBlock(_drawing);
            _drawing.Blocks.Add(isoBlock);

            var blockRef = new CadBlockReference(isoBlock, Teigha.Geometry.Point3d.Origin);

            bool b;
            Keys keys;
            bool b1;
            // The three out values are ignored, and success means a non-null result. If the insert
            // fails, the block added above still stays in the drawing.
            return _cadEditor.TryInsertBlockReference(string.Empty, blockRef, out b, out keys, out b1) != null;
        }
    }
}
