/*
 * Options for the file rules; the purge rule's IsEnabled reads its one flag.
 */
namespace Talrovel.Studio.CadApi.VectorDrawProvider.Services.ZeichnungsOptimierung.Regeln.DateiOptimierung
{
	public class DateiOptimierungsRegelOptionen : ZeichnungsOptimierungsRegelOptionen
	{
		public bool IsBereinigungsRegelEnabled { get; set; }
	}
}
