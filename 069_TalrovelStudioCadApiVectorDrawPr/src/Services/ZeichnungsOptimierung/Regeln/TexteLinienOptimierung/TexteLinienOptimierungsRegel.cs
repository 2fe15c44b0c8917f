/*
 * Base for the text and line rules: it gives each rule its own TexteLinienOptimierungsOptionen and
 * exposes the inherited options under that type.
 */
namespace Talrovel.Studio.CadApi.VectorDrawProvider.Services.ZeichnungsOptimierung.Regeln.TexteLinienOptimierung
{
    public abstract class TexteLinienOptimierungsRegel : ZeichnungsOptimierungsRegel
    {
        protected TexteLinienOptimierungsRegel(string name, string description, string category, int priority) : base(
            name, description, category, priority)
        {
            Options = new TexteLinienOptimierungsOptionen();
        }

        public new TexteLinienOptimierungsOptionen Options
        {
            // The cast throws InvalidCastException if base.Options holds a different options type.
            get => (TexteLinienOptimierungsOptionen)base.Options;
            set => base.Options = value;
        }
    }
}
