/*
 * Moves hatches behind other drawing content by passing the whole document to the draw-order
 * service's BringHatchToBackground. Apart from the IsSchraffurenInDenHintergrundRegelEnabled
 * switch, the rule holds no logic of its own.
 */
using VectorDraw.Professional.vdObjects;

namespace Talrovel.Studio.CadApi.VectorDrawProvider.Services.ZeichnungsOptimierung.Regeln.SonstigeOptimierung
{
    internal class SchraffurenInDenHintergrundOptimierungsRegel : SonstigeOptimierungsRegel
    {

        private readonly IZeichnungsReihenfolgenModifizierService _zeichnungsReihenfolgenModifizierService;
        public SchraffurenInDenHintergrundOptimierungsRegel(IZeichnungsReihenfolgenModifizierService zeichnungsReihenfolgenModifizierService) : base(
            "Schraffuren Zeichungsreihenfolgen Optimierung",
            "Setzt Schraffuren in der Zeichnungsreihenfolge nach hinten", "Sonstiges",
            300)
        {
            _zeichnungsReihenfolgenModifizierService = zeichnungsReihenfolgenModifizierService;
        }

        public override bool IsEnabled => Options.IsSchraffurenInDenHintergrundRegelEnabled;


        public override void Execute(vdDocument vdDocument)
        {
            // The service alone decides which figures count as hatches and how the draw order
            // changes.
            _zeichnungsReihenfolgenModifizierService.BringHatchToBackground(vdDocument);
        }
    }
}
