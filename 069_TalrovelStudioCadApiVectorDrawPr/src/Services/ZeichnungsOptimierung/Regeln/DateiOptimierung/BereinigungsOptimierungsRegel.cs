/*
 * File rule that purges the document's tables one after another: hatch patterns, images, text
 * styles, line types, dimension styles, blocks and then layers. IsBereinigungsRegelEnabled turns
 * it on, and it passes priority 350.
 */
using VectorDraw.Professional.vdObjects;

namespace Talrovel.Studio.CadApi.VectorDrawProvider.Services.ZeichnungsOptimierung.Regeln.DateiOptimierung
{
	internal class BereinigungsOptimierungsRegel : DateiOptimierungsRegel
	{
		public BereinigungsOptimierungsRegel() : base("Bereinigungs Optimierung", "Bereinigt die Zeichung gem. Bereinigungscommand", "Datei", 350)
		{
		}

		public override bool IsEnabled => Options.IsBereinigungsRegelEnabled;

		public override void Execute(vdDocument vdDocument)
		{
			vdDocument.HatchPatterns.Purge();
			vdDocument.Images.Purge();
			vdDocument.TextStyles.Purge();
			vdDocument.LineTypes.Purge();
			vdDocument.DimStyles.Purge();
			vdDocument.Blocks.Purge();
			vdDocument.Layers.Purge();
		}
	}
}
