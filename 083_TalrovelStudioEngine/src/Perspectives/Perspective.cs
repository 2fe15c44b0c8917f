using System.Collections.Generic;

namespace Talrovel.Studio.Engine.Perspectives
{
    /// <summary>
    /// A view of the studio (which tool windows, tool bars and drawing settings apply). Its id is the
    /// class name; on activation and deactivation it runs its activation behaviours in the order added.
    /// </summary>
    public abstract class Perspective
    {
        private readonly List<IActivationBehavior> _activationBehaviors = new List<IActivationBehavior>();

        public string Id => GetType().Name;

        public abstract string Displayname { get; }

        protected void AddActivationBehavior(IActivationBehavior activationBehavior)
        {
            _activationBehaviors.Add(activationBehavior);
        }

        public virtual void OnActivation(Perspective altePerspektive)
        {
            foreach (var behavior in _activationBehaviors)
            {
                behavior.Activate(altePerspektive);
            }
        }

        public virtual void OnDeactivation(Perspective neuePerspektive)
        {
            foreach (var behavior in _activationBehaviors)
            {
                behavior.Deactivate(neuePerspektive);
            }
        }

        public override string ToString() => Displayname;
    }
}
