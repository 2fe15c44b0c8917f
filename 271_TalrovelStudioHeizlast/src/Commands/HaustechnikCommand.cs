/*
 * Base class for Haustechnik commands. It receives the Haustechnik context by Unity property
 * injection and exposes that context's toolbar view model. Before any command starts, it creates
 * any Studio layers that are missing from the drawing.
 */
using Talrovel.Core.EntityModel.Pipework.Layermodel;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.EntityModel.Commands;
using Talrovel.Studio.Heizlast.Contracts;
using Microsoft.Practices.Unity;
using Talrovel.Studio.Heizlast.ViewModels;

using Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction.Utility;
namespace Talrovel.Studio.Heizlast.Commands
{
    public abstract class HaustechnikCommand : CadEntityCommand
    {
        [Dependency]
        public IHaustechnikContext HaustechnikContext { get; set; }

        public HaustechnikToolbarViewModel HaustechnikToolbarViewModel
        {
            // Throws NullReferenceException if the context has not been injected yet.
            get { return HaustechnikContext.HaustechnikToolbarViewModel; }
        }

        public override void OnStartingCommand()
        {
            // Layers are created before the base start logic runs, so the rest of the start and
            // the derived commands find them in place.
            LogicalLayers.Instance.CreateMissingStudioLayers(CadDocument.Drawing.Layers);

            base.OnStartingCommand();
        }
    }
}
