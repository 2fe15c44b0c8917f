/*
 * Finds pipe segments on any trade layer whose graphic object is not a CadLine, highlights them in
 * the editor, and reports them together as one error with an erase fix. The error is added to the
 * injected message collection inside a logging block named after this command, so users can delete
 * the listed entities from the message list.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Core.EntityModel.Pipework.Errors;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.EntityModel.Commands;
using Talrovel.Studio.Hydraulic.Cad.Layermodel;
using Talrovel.Studio.Hydraulic.Cad.Properties;
using Teigha.Geometry;

namespace Talrovel.Studio.Hydraulic.Cad.Commands.Hidden
{
    [CommandRegistration("FixArcError",Hidden=true)]
    class FixArcErrorCommand : CadEntityCommand
    {
        private readonly IMessageCollection _messageCollection;

        public FixArcErrorCommand(
            IMessageCollection messageCollection)
        {
            _messageCollection = messageCollection;
        }

        public override void ExecuteNonInteractive()
        {
            // Every layer known to the layer manager is searched, not just those of the active
            // trade.
            string[] allLayers =
                GewerkLayerManager.Instance.Layers.Select(layer => layer.CadLayerID).ToArray();

            // ToArray materializes the repository query once, before the second OfType narrows it
            // to pipe segments.
            IEnumerable<RohrsegmentEntity> rohrsegmentEntities = CadDocument.Drawing.GetEntityRepository().
                  GetEntities(layers: allLayers).OfType<RohrnetzBaseEntity>().ToArray().
                  OfType<RohrsegmentEntity>();

            List<CadEntity> invalidCadEntities = new List<CadEntity>();
            foreach (RohrsegmentEntity rohrsegment in rohrsegmentEntities)
            {
                var cadObject = rohrsegment.GetCadObject();

                // A pipe segment is expected to be drawn as a line, so any other graphic type
                // counts as invalid.
                if ((cadObject as CadLine) == null)
                {
                    invalidCadEntities.Add(rohrsegment);
                    // Highlighting happens while scanning, so each invalid segment is marked
                    // before the message is shown.
                    CadEditor.HighLight(cadObject.Handle, true);
                }
            }
            
            // Disposing the logging block closes it, which groups the added error under the
            // command name.
            using (_messageCollection.CreateLoggingBlock(typeof(FixArcErrorCommand).Name))
            {
                // A single error entry carries every invalid entity found and is created even when
                // the list is empty, with an erase fix the user can apply.
                EntityErrorWithEraseEntityFix entityError = new EntityErrorWithEraseEntityFix("Invalid CadEntities",invalidCadEntities.ToArray(), "InvalidCadEntities", Talrovel.Messages.Contracts.MessageLevel.Error, "Invalid CadEntity");
                _messageCollection.Add(entityError);
            }
        }
    }
}
