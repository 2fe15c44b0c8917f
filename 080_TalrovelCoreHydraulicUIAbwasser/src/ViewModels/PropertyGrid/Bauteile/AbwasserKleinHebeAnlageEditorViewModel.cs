/*
 * Narrows Model to AbwasserKleinHebeAnlage and otherwise shows the same rows as
 * AbwasserHebeAnlageEditorViewModelBase.
 */
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.KomplexeBauteile.HebeAnlage;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.PropertyGrid.Bauteile
{
    internal class AbwasserKleinHebeAnlageEditorViewModel : AbwasserHebeAnlageEditorViewModelBase
    {
        public new AbwasserKleinHebeAnlage Model => (AbwasserKleinHebeAnlage)base.Model;
    }
}
