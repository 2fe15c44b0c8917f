/*
 * Property editor base for pipe network components: it narrows the untyped base Model to
 * IRohrnetzBauteil and finds the pipe section holding a component through a lookup function that
 * is injected as a property.
 */
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Common;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using System;

namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile
{
    public abstract class BasisBauteilPropertyEditorViewModel : BasisPropertyEditorViewModel
    {
        // Property Injection
        [TalrovelPropertyGridDependency]
        protected Func<Einbauteil, Teilstrecke> TryGetTeilstreckeVonEinbauteil { get; set; }

        public virtual IRohrnetzBauteil Model
        {
            get
            {
                // The cast throws InvalidCastException if the base Model holds an object of
                // another type.
                return (IRohrnetzBauteil)base.Model;
            }
            set
            {
                base.Model = value;
            }
        }

        protected Teilstrecke TryGetTeilstreckeVonBauteil(IRohrnetzBauteil bauteil)
        {
            // A component with sub-components is looked up by its representative; otherwise, or if
            // the representative is null, the component is cast to Einbauteil, which throws for a
            // component that is neither.
            var einbauteil = (bauteil as IBauteilMitUnterbauteilen)?.Repräsentant
                             ?? (Einbauteil)bauteil;

            // Throws NullReferenceException if the lookup function has not been injected yet.
            return TryGetTeilstreckeVonEinbauteil(einbauteil);
        }
    }
}
