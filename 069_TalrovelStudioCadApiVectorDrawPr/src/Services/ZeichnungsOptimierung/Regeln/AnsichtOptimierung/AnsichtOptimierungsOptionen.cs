/*
 * On/off switches for the view rules; each flag is read by exactly one view rule's IsEnabled, and
 * every flag starts false.
 */
namespace Talrovel.Studio.CadApi.VectorDrawProvider.Services.ZeichnungsOptimierung.Regeln.AnsichtOptimierung
{
	public class AnsichtOptimierungsOptionen : ZeichnungsOptimierungsRegelOptionen
	{
		public bool IsEntferneUnsichtbareElementeRegelEnabled { get; set; }
		
		public bool IsAnsichtVonObenRegelEnabled { get; set; }
		
		public bool IsWeltBenutzerKoordinatenSystemRegelEnabled { get; set; }
		
		public bool IsZoomGrenzenOptimierungsRegelEnabled { get; set; }
		
		public bool IsZweiDimensionalerDrahtKöperOptimierungsRegelEnabled { get; set; }
	}
}
