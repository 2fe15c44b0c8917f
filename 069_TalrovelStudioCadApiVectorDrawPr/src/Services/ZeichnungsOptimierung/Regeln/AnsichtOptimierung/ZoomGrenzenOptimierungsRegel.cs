/*
 * View rule that zooms the document to its extents with VectorDraw's Zoom command and the "E"
 * option; IsZoomGrenzenOptimierungsRegelEnabled turns it on, and it passes priority 360.
 */
using VectorDraw.Professional.vdObjects;

namespace Talrovel.Studio.CadApi.VectorDrawProvider.Services.ZeichnungsOptimierung.Regeln.AnsichtOptimierung
{
	internal class ZoomGrenzenOptimierungsRegel : AnsichtOptimierungsRegel
	{
		public ZoomGrenzenOptimierungsRegel() : base("Zoom Optimierung", "Zoom Grenzen wird ausgeführt", "Ansicht Optimierung", 360)
		{
		}

		public override bool IsEnabled => Options.IsZoomGrenzenOptimierungsRegelEnabled;

		public override void Execute(vdDocument vdDocument)
		{
			 vdDocument.CommandAction.Zoom("E", null, null);
		}
	}
}
