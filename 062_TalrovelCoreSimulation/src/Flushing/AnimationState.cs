/*
 * States a flushing object passes through during the animation loop.
 */
namespace Talrovel.Core.Simulation.Flushing
{
    public enum AnimationState
    {
        None,
        Running,
        Complete,
    }
}
