/*
 * Sets the color of the document's layers to the configured LayerColor, passing each layer through
 * the figure property service. It works on the layer table, not on figures.
 */
using VectorDraw.Professional.vdObjects;

namespace Talrovel.Studio.CadApi.VectorDrawProvider.Services.ZeichnungsOptimierung.Regeln.FarbeLayerOptimierung
{
    public class AlleLayerAufFarbeOptimierungsRegel : FarbeLayerOptimierungsRegel
    {
        private readonly IFigurenPropertyZuweisungsService _figurenPropertyZuweisungsService;
        public AlleLayerAufFarbeOptimierungsRegel(IFigurenPropertyZuweisungsService figurenPropertyZuweisungsService) : base("Layer Farben Optimierung", "Setzt Farbe für alle Layer", "Farbe und Layer Optimierung",
            220)
        {
            _figurenPropertyZuweisungsService = figurenPropertyZuweisungsService;
        }

        public override bool IsEnabled => Options.IsAlleLayerAufFarbeRegelEnabled;


        public override void Execute(vdDocument vdDocument)
        {
            foreach (VectorDraw.Professional.vdPrimaries.vdLayer layer in vdDocument.Layers)
            {
                // Layers whose names begin with "DEND_" are skipped. The check is case-sensitive,
                // so a layer named "dend_a" is still recolored.
                if (!layer.Name.StartsWith("DEND_"))
                {
                    _figurenPropertyZuweisungsService.SetLayerColor(vdDocument, layer, Options.LayerColor);
                }
            }
        }
    }
}
