/*
 * Groups the behaviours of one view and passes activation, deactivation and the selection-events
 * flag to each of them in the order they were added. Init resets the view for reuse by
 * deactivating all behaviours and then removing them.
 */
using System.Collections.Generic;
using Talrovel.Core.Calculation.Ui;

namespace Talrovel.Dpni.BricsCad.Controllers.Perspektives
{
    public class Perspektive
    {
        private readonly List<PerspektiveBehaviour> _perspektiveBehaviors;

        public Perspektive(PerspectiveType perspectiveType)
        {
            PerspectiveType = perspectiveType;
            _perspektiveBehaviors = new List<PerspektiveBehaviour>();
        }

        public bool DisableSelectionEvents
        {
            set
            {
                foreach (var behaviour in _perspektiveBehaviors)
                    behaviour.DisableSelectionEvents = value;
            }
        }

        public PerspectiveType PerspectiveType { get; }

        public void AddBehaviour(PerspektiveBehaviour perspektiveBehavior)
        {
            _perspektiveBehaviors.Add(perspektiveBehavior);
        }

        public virtual void OnActivate(Perspektive previousPerspective, Perspektive currentPerspective)
        {
            // Behaviours receive this instance as the current view; the currentPerspective
            // argument is not passed on.
            foreach (var behaviour in _perspektiveBehaviors)
                behaviour.OnActivate(previousPerspective, this);
        }

        public virtual void OnDeactivate()
        {
            foreach (var behaviour in _perspektiveBehaviors)
                behaviour.OnDeactivate();
        }

        public void Init()
        {
            // Deactivating before clearing gives each old behaviour the chance to unhook its event
            // handlers, which clearing alone would leave subscribed.
            OnDeactivate();
            _perspektiveBehaviors.Clear();
        }
    }
}
