/*
 * Base for the miscellaneous rules: it gives each rule its own SonstigeOptimierungsOptionen and
 * exposes the inherited options under that type.
 */
namespace Talrovel.Studio.CadApi.VectorDrawProvider.Services.ZeichnungsOptimierung.Regeln.SonstigeOptimierung
{
    public abstract class SonstigeOptimierungsRegel : ZeichnungsOptimierungsRegel
    {
        protected SonstigeOptimierungsRegel(string name, string description, string category, int priority) : base(name,
            description, category, priority)
        {
            Options = new SonstigeOptimierungsOptionen();
        }

        public new SonstigeOptimierungsOptionen Options
        {
            // Throws InvalidCastException if base.Options was set to a different options type.
            get => (SonstigeOptimierungsOptionen)base.Options;
            set => base.Options = value;
        }
    }
}
