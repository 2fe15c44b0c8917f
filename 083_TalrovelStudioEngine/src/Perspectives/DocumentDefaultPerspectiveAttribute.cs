using System;

namespace Talrovel.Studio.Engine.Perspectives
{
    /// <summary>
    /// Names the perspective (its id, the perspective class name) that the studio switches to when a view of this
    /// document type becomes the active editor.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public class DocumentDefaultPerspectiveAttribute : Attribute
    {
        public DocumentDefaultPerspectiveAttribute(string perspectiveId)
        {
            PerspectiveId = perspectiveId;
        }

        public string PerspectiveId { get; }
    }
}
