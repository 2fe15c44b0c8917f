/*
 * Base for the color and layer rules: it gives each rule its own FarbeLayerOptimierungsOptionen
 * and exposes the inherited options under that type.
 */
namespace Talrovel.Studio.CadApi.VectorDrawProvider.Services.ZeichnungsOptimierung.Regeln.FarbeLayerOptimierung
{
    public abstract class FarbeLayerOptimierungsRegel : ZeichnungsOptimierungsRegel
    {
        protected FarbeLayerOptimierungsRegel(string name, string description, string category, int priority) : base(
            name, description, category, priority)
        {
            Options = new FarbeLayerOptimierungsOptionen();
        }

        public new FarbeLayerOptimierungsOptionen Options
        {
            // The cast throws InvalidCastException if base.Options was given a different options
            // type.
            get => (FarbeLayerOptimierungsOptionen)base.Options;
            set => base.Options = value;
        }
    }
}
