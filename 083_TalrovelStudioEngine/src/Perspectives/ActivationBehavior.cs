/*
 * Lets a perspective add an activation behaviour from plain delegates instead of a class of its
 * own. A missing action makes its step a no-op through the null-conditional call.
 */
using System;

namespace Talrovel.Studio.Engine.Perspectives
{
    /// <summary>An activation behaviour given by two actions; either may be null.</summary>
    public class ActivationBehavior : IActivationBehavior
    {
        private readonly Action<Perspective> _activationAction;
        private readonly Action<Perspective> _deactivationAction;

        /// <summary>
        /// Both parameters are optional, so a caller can pass only deactivationAction for a
        /// behaviour that acts just when the perspective is left.
        /// </summary>
        public ActivationBehavior(Action<Perspective> activationAction = null, Action<Perspective> deactivationAction = null)
        {
            _activationAction = activationAction;
            _deactivationAction = deactivationAction;
        }

        public void Activate(Perspective altePerspektive) => _activationAction?.Invoke(altePerspektive);

        public void Deactivate(Perspective neuePerspektive) => _deactivationAction?.Invoke(neuePerspektive);
    }
}
