using Talrovel.Studio.Engine.Events;

namespace Talrovel.Studio.Engine.Perspectives
{
    /// <summary>
    /// Published before the active perspective is switched to another one.
    /// </summary>
    public class PerspectiveChangingEvent : GlobalEvent
    {
        public PerspectiveChangingEvent(Perspective oldPerspektive, Perspective newPerspektive)
        {
            OldPerspektive = oldPerspektive;
            NewPerspektive = newPerspektive;
        }

        public Perspective OldPerspektive { get; }

        public Perspective NewPerspektive { get; }
    }
}
