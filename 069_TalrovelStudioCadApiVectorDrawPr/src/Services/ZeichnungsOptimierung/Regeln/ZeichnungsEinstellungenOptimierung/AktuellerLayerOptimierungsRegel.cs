/*
 * Makes the layer named in the options the active layer, creating it first when the vdDocument
 * lacks it. It then activates the layer of the same name in the active project's CAD document, so
 * both models point at the same layer.
 */
using Talrovel.Core.CadApi;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.Services;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;

namespace Talrovel.Studio.CadApi.VectorDrawProvider.Services.ZeichnungsOptimierung.Regeln.ZeichnungsEinstellungenOptimierung
{
    internal class AktuellerLayerOptimierungsRegel : ZeichnungsEinstellungenOptimierungsRegel
    {
        private readonly IProjectServices _projectServices;

        private ICadDocument _cadDocument => (_projectServices.ActiveProject.ActiveDocument as IDwgDocument).CadDocument;

        public AktuellerLayerOptimierungsRegel(IProjectServices projectServices) : base("AktuellerLayerOptimierungsRegel", "Optimiert Layer", "Zeichnungs Einstellungen", 50)
        {
            // The CAD document is taken from the project's active document each time it is used.
            _projectServices = projectServices;
        }

        public override bool IsEnabled => Options.IsAktuellerLayerRegelEnabled;

        public override void Execute(vdDocument vdDocument)
        {
            // If no layer with that name exists, a new one with that name is built and added
            // before it is made active.
            var activeLayer = vdDocument.Layers.FindName(Options.ActivelayerName);
			if (activeLayer == null)
            {
                activeLayer = new vdLayer(vdDocument, Options.ActivelayerName);
                vdDocument.Layers.AddItem(activeLayer);
            }
            vdDocument.ActiveLayer = activeLayer;

            // The CAD-side lookup uses the vdLayer's name, which is the same string that was used
            // for the lookup above.
            _cadDocument.Drawing.Layers.ActiveLayer = _cadDocument.Drawing.Layers[activeLayer.Name];
        }
	}
}
