using Talrovel.Core.Hydraulic.Abwasser.Bauteile.KomplexeBauteile.HebeAnlage;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.PropertyGrid.Bauteile
{
    /// <summary>
    /// PropertyGrid-ViewModel für <see cref="AbwasserHebeAnlage"/>.
    /// </summary>
    internal class AbwasserHebeAnlageEditorViewModel : AbwasserHebeAnlageEditorViewModelBase
    {
        /// <summary>
        /// Holt oder setzt die Hebeanlage, die im Properties Grid bearbeitet werden soll.
        /// </summary>
        public new AbwasserHebeAnlage Model
        {
            // Hides the base Model with a typed view; this cast throws if the model is not an
            // AbwasserHebeAnlage.
            get { return (AbwasserHebeAnlage) base.Model; }
        }
    }
}
