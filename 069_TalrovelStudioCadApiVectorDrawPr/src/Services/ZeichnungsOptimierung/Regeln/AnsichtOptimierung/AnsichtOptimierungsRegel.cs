/*
 * Base for the view rules: each rule starts with its own AnsichtOptimierungsOptionen, and Options
 * hides the base property with a typed view that casts the stored options.
 */
namespace Talrovel.Studio.CadApi.VectorDrawProvider.Services.ZeichnungsOptimierung.Regeln.AnsichtOptimierung
{
	public abstract class AnsichtOptimierungsRegel : ZeichnungsOptimierungsRegel
	{
		protected AnsichtOptimierungsRegel(string name, string description, string category, int priority) : base(name, description, category, priority)
		{
			Options = new AnsichtOptimierungsOptionen();
		}

		public new AnsichtOptimierungsOptionen Options
		{
			get => (AnsichtOptimierungsOptionen)base.Options;
			set => base.Options = value;
		}
	}
}
