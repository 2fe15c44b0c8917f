/*
 * View rule that resets the user coordinate system to the world system through VectorDraw's
 * UCSWorld command; IsWeltBenutzerKoordinatenSystemRegelEnabled turns it on, and it passes
 * priority 330.
 */
using VectorDraw.Professional.vdObjects;

namespace Talrovel.Studio.CadApi.VectorDrawProvider.Services.ZeichnungsOptimierung.Regeln.AnsichtOptimierung
{
	internal class WeltBenutzerKoordinatenSystemOptimierungsRegel : AnsichtOptimierungsRegel
	{
		public WeltBenutzerKoordinatenSystemOptimierungsRegel() : base("BenutzerKoordinatenSystem Optimierung", "Stellt Benutzerkoordinatensystem auf 'Welt'", "Ansicht Optimierung", 330)
		{
		}

		public override bool IsEnabled => Options.IsWeltBenutzerKoordinatenSystemRegelEnabled;

		public override void Execute(vdDocument vdDocument)
		{
			vdDocument.CommandAction.UCSWorld();
		}
	}
}
