/*
 * Serializable mirrors of object links and selected objects, used by messages that must be
 * serialized. A TalrovelSelectedObject is copied field by field, with its ID text parsed into a
 * document id and object id pair. Converting back rebuilds the link from that pair. The extension
 * methods are shorthand for the copying constructors.
 */
using System;
using Talrovel.Interface.Global;

namespace Talrovel.Studio.Heizlast.Errors
{
    [Serializable]
    public class SerializableObjectLink
    {
        public Guid DocumentId { get; set; }
        public string ObjectId { get; set; }

        public SerializableObjectLink(IObjectLink objectLink)
        {
            this.DocumentId = objectLink.DocumentId;
            this.ObjectId = objectLink.ObjectId;
        }

        /// <summary>
        /// Rebuilds the link from the stored pair, so it round-trips whatever the constructor
        /// copied.
        /// </summary>
        public ObjectLink AsObjectLink() => ObjectLink.CreateObjectLink(this.ObjectId, this.DocumentId);
    }

    [Serializable]
    public class SerializableTalrovelSelectedObject
    {
        public SelectionType Type { get; set; }
        /// <summary>
        /// Nullable to mirror selected objects that have no ID.
        /// </summary>
        public SerializableObjectLink? Id { get; set; }
        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }
        public SelectionState State { get; set; }

        public SerializableTalrovelSelectedObject(TalrovelSelectedObject selectedObject)
        {
            this.Type = selectedObject.Type;
            // A missing ID stays null and comes back as a null link; the ID is the link as text.
            this.Id = selectedObject.ID is not null
                ? new(ObjectLink.CreateObjectLink(selectedObject.ID))
                : null;
            this.X = selectedObject.X;
            this.Y = selectedObject.Y;
            this.Z = selectedObject.Z;
            this.State = selectedObject.State;
        }

        /// <summary>
        /// Coordinates, type and state are passed back unchanged; only the ID goes through the link
        /// rebuild.
        /// </summary>
        public TalrovelSelectedObject AsTalrovelSelectedObject() => new(this.Type, this.Id?.AsObjectLink(), this.X, this.Y, this.Z, this.State);
    }

    public static class TalrovelSelectedObjectExtensions
    {
        public static SerializableTalrovelSelectedObject AsSerializableTalrovelSelectedObject(this TalrovelSelectedObject selectedObject) => new(selectedObject);
    }

    public static class ObjectLinkExtensions
    {
        public static SerializableObjectLink AsSerializableObjectLink(this IObjectLink objectLink) => new(objectLink);
    }
}
