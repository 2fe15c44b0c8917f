/*
 * Abstract base for drawing perspectives shown as "Zeichnen" that keeps the CAD document given at
 * construction. On deactivation it stores the drawing's current layer state and then runs the base
 * deactivation. This keeps the layers in effect while drawing when the app switches to another
 * perspective.
 */
using Talrovel.Common.Services.Contracts.Configuration;
using Talrovel.Core.EntityModel.Pipework.Layermodel;
using Talrovel.Studio.Engine.Events;
using Talrovel.Studio.Engine.Perspectives;
using IDocument = Talrovel.Core.CadApi.IExtendedCadEditor;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.CadApi.Repositories;


namespace Talrovel.Studio.Heizlast.Ui.Perspectives
{
    public abstract class ZeichnenPerspective : Perspective
    {
        private readonly IDocument _cadDocument;

        protected ZeichnenPerspective(ICadDocument cadDocument)
        {
            _cadDocument = cadDocument;
        }

        public override string Displayname
        {
            get { return "Zeichnen"; }
        }

        public override void OnActivation(Perspective altePerspektive)
        {
            base.OnActivation(altePerspektive);
        }

        public override void OnDeactivation(Perspective neuePerspektive)
        {
            // The layer state is stored before base.OnDeactivation runs, so it is captured before
            // any base deactivation logic.
            _cadDocument.Drawing.Layers.StoreCurrentLayerState(_cadDocument as ICadDocument);
            base.OnDeactivation(neuePerspektive);
        }
    }
}
