/*
 * Removes every block reference to the block named TextMarkerBlock, and then the block definition
 * itself, once the user confirms with OK. The references are erased before the definition is
 * removed. The document is regenerated at the end.
 */
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.EntityModel.Commands;
using Talrovel.Ui.Wpf.Dialogs.MessageBox;
using System.Linq;

namespace Talrovel.Studio.Heizlast.Commands.Hidden
{
    /// <summary>
    /// Entfernt alle TextMarker und den TextMarker-Block aus der Zeichnung.
    /// </summary>
    [CommandRegistration("RepairTextMarkers", Hidden = true)]
    public class RepairTextMarkers : CadEntityCommand
    {
        private readonly IMessageBox _messageBox;

        public RepairTextMarkers(IMessageBox messageBox)
        {
            _messageBox = messageBox;
        }

        public override bool GetUserInput()
        {
            return _messageBox.Show("Alle vorhandenen TextMarker werden aus der Zeichnung entfernt!", "Achtung", TalrovelMessageBoxButton.OKCancel,
                TalrovelMessageBoxImage.Information) == TalrovelMessageBoxResult.OK;
        }

        public override void ExecuteNonInteractive()
        {
            string textMarkerBlockName = "TextMarkerBlock";
            // References are matched by their referenced block name. If there are none, the loop
            // does nothing.
            foreach (var blockReference in CadDocument.Drawing.CadObjects.GetCadObjects<Core.CadApi.GraphicPrimitives.CadBlockReference>().Where(c => c.ReferencedBlockName == textMarkerBlockName))
            {
                CadDocument.Drawing.CadObjects.Erase(blockReference);
            }

            var block = CadDocument.Drawing.Blocks[textMarkerBlockName];
            // A null result means the drawing has no such block, and then only the regeneration
            // follows.
            if (block != null)
            {
                CadDocument.Drawing.Blocks.Remove(block);
            }
            CadDocument.Regenerate();
        }
    }
}
