/*
 * Moves every text and multiline text figure to the end of the active layout's entity list by
 * delegating to the draw-order service, which also reorders the blocks reached through inserts.
 */
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;

namespace Talrovel.Studio.CadApi.VectorDrawProvider.Services.ZeichnungsOptimierung.Regeln.TexteLinienOptimierung
{
    internal class TexteImFordergrundOptimierungsRegel : TexteLinienOptimierungsRegel
    {
        private readonly IZeichnungsReihenfolgenModifizierService _zeichnungsReihenfolgenModifizierService;
        
        public TexteImFordergrundOptimierungsRegel(IZeichnungsReihenfolgenModifizierService zeichnungsReihenfolgenModifizierService) : base("Text Zeichungsreihenfolgen Optimierung", "Setzt Texte in der Zeichnungsreihenfolge nach vorne", "Text und Linien Optimierung", 210)
        {
            _zeichnungsReihenfolgenModifizierService = zeichnungsReihenfolgenModifizierService;
        }

        public override bool IsEnabled => Options.IsTexteImFordergrundRegelEnabled;

        public override void Execute(vdDocument vdDocument)
        {
            // The two calls run in this order, so each list ends with its vdText figures followed
            // by its vdMText figures.
            _zeichnungsReihenfolgenModifizierService.BringToForeground<vdText>(vdDocument);
            _zeichnungsReihenfolgenModifizierService.BringToForeground<vdMText>(vdDocument);
        }
    }
}
