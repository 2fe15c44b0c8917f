using Talrovel.Studio.Engine.Events;

namespace Talrovel.Studio.Engine.Perspectives
{
    /// <summary>
    /// Published after a perspective has been activated, with the file of the active document view (null when none).
    /// </summary>
    public class PerspectiveChangedEvent : GlobalEvent
    {
        public PerspectiveChangedEvent(Perspective newPerspektive, string fileName)
        {
            NewPerspektive = newPerspektive;
            FileName = fileName;
        }

        public Perspective NewPerspektive { get; }

        public string FileName { get; }
    }
}
