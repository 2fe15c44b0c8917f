/*
 * Sets the document's active pen color from the options.
 */
using VectorDraw.Professional.vdObjects;

namespace Talrovel.Studio.CadApi.VectorDrawProvider.Services.ZeichnungsOptimierung.Regeln.ZeichnungsEinstellungenOptimierung
{
    public class AktuelleFarbeOptimierungsRegel : ZeichnungsEinstellungenOptimierungsRegel
    {
        public AktuelleFarbeOptimierungsRegel() : base("AktuelleFarbeOptimierungsRegel", "Optimiert Farbe", "Zeichnungs Einstellungen", 80)
        {
        }

        public override bool IsEnabled => Options.IsAktuelleFarbeRegelEnabled;

        public override void Execute(vdDocument vdDocument)
        {
			// Index 256 selects by-layer and index 0 selects by-block. Any other index, such as 1,
			// switches to color-by-index and copies the option's system color.
			if (Options.ActivePenColor.ColorMapIndex == 256)
			{
				vdDocument.ActivePenColor.ByLayer = true;
				return;
			}
		
			if (Options.ActivePenColor.ColorMapIndex == 0)
			{
				vdDocument.ActivePenColor.ByBlock = true;
				return;
			}
	
			vdDocument.ActivePenColor.ByColorIndex = true;
			vdDocument.ActivePenColor.SystemColor = Options.ActivePenColor.SystemColor;
		}
	}
}
