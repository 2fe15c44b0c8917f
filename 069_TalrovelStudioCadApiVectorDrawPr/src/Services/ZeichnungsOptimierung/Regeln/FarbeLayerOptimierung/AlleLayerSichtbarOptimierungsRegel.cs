/*
 * Makes every layer in the document's layer table visible by thawing it and switching it on, gated
 * by IsAlleLayerSichtbarRegelEnabled.
 */
using VectorDraw.Professional.vdObjects;

namespace Talrovel.Studio.CadApi.VectorDrawProvider.Services.ZeichnungsOptimierung.Regeln.FarbeLayerOptimierung
{
    public class AlleLayerSichtbarOptimierungsRegel : FarbeLayerOptimierungsRegel
    {
        public AlleLayerSichtbarOptimierungsRegel() : base("Layer Sichbarkeitsoptimierung", "Blendet alle Layer ein",
            "Farbe und Layer Optimierung", 230)
        {
        }

        public override bool IsEnabled => Options.IsAlleLayerSichtbarRegelEnabled;


        public override void Execute(vdDocument vdDocument)
        {
            foreach (VectorDraw.Professional.vdPrimaries.vdLayer layer in vdDocument.Layers)
            {
                // Both flags are set because a frozen layer stays hidden even when On is true.
                layer.Frozen = false;
                layer.On = true;
            }
        }
    }
}
