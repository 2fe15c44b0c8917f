/*
 * Base for the file rules: each instance starts with its own DateiOptimierungsRegelOptionen, and
 * Options hides the base property with a typed view that casts the stored options.
 */
namespace Talrovel.Studio.CadApi.VectorDrawProvider.Services.ZeichnungsOptimierung.Regeln.DateiOptimierung
{
	public abstract class DateiOptimierungsRegel : ZeichnungsOptimierungsRegel
	{
		protected DateiOptimierungsRegel(string name, string description, string category, int priority) : base(name, description, category, priority)
		{
			Options = new DateiOptimierungsRegelOptionen();
		}

		public new DateiOptimierungsRegelOptionen Options
		{
			get => (DateiOptimierungsRegelOptionen)base.Options;
			set => base.Options = value;
		}
	}
}
