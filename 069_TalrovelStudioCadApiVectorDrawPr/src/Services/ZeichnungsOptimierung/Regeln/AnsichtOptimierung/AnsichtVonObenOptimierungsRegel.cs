/*
 * View rule that switches the document to the top view by calling VectorDraw's View3D with "VTOP";
 * IsAnsichtVonObenRegelEnabled turns it on, and it passes priority 340.
 */
using VectorDraw.Professional.vdObjects;

namespace Talrovel.Studio.CadApi.VectorDrawProvider.Services.ZeichnungsOptimierung.Regeln.AnsichtOptimierung
{
	internal class AnsichtVonObenOptimierungsRegel : AnsichtOptimierungsRegel
	{
		public AnsichtVonObenOptimierungsRegel() : base("Ansichtsoptimierung", "Stellt aktuelle Ansicht auf 'von oben' ein", "Ansicht Optimierung", 340)
		{
		}

		public override bool IsEnabled => Options.IsAnsichtVonObenRegelEnabled;

		public override void Execute(vdDocument vdDocument)
		{
			vdDocument.CommandAction.View3D("VTOP");
		}
	}
}
