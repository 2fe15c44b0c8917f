/*
 * Unlocks every layer in the document's layer table by clearing its Lock flag, when
 * IsAlleLayerEntsperrenRegelEnabled is set. It needs no services.
 */
using VectorDraw.Professional.vdObjects;

namespace Talrovel.Studio.CadApi.VectorDrawProvider.Services.ZeichnungsOptimierung.Regeln.FarbeLayerOptimierung
{
    public class AlleLayerEntsperrenOptimierungsRegel : FarbeLayerOptimierungsRegel
    {
        public AlleLayerEntsperrenOptimierungsRegel() : base("Layer Entsperroptimierung", "Entsperrt alle Layer",
            "Farbe und Layer Optimierung", 90)
        {
        }

        public override bool IsEnabled => Options.IsAlleLayerEntsperrenRegelEnabled;


        public override void Execute(vdDocument vdDocument)
        {
            foreach (VectorDraw.Professional.vdPrimaries.vdLayer layer in vdDocument.Layers)
            {
                // Assigned unconditionally, so layers that are already unlocked are simply written
                // again.
                layer.Lock = false;
            }
        }
    }
}
