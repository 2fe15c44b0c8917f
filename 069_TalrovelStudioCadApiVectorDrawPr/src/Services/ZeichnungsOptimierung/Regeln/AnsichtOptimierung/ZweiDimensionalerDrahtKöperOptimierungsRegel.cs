/*
 * View rule that sets the document's view to 2D wireframe by calling View3D with "WIRE2D";
 * IsZweiDimensionalerDrahtKöperOptimierungsRegelEnabled turns it on, and it passes priority 30 to
 * the base.
 */
using VectorDraw.Professional.vdObjects;

namespace Talrovel.Studio.CadApi.VectorDrawProvider.Services.ZeichnungsOptimierung.Regeln.AnsichtOptimierung
{
	internal class ZweiDimensionalerDrahtKöperOptimierungsRegel : AnsichtOptimierungsRegel
	{
		public ZweiDimensionalerDrahtKöperOptimierungsRegel() : base("Visualisierungs Optimierung", "Die Visualisierung wird auf 2D-Drahtkörper gestellt", "Ansicht Optimierung", 30)
		{
		}

		public override bool IsEnabled => Options.IsZweiDimensionalerDrahtKöperOptimierungsRegelEnabled;

		public override void Execute(vdDocument vdDocument)
		{
			vdDocument.CommandAction.View3D("WIRE2D");
		}
	}
}
