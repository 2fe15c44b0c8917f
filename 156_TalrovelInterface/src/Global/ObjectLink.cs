/*
 * A link to an object of a CAD document: the document's GUID and the object's ID (its handle),
 * written "document;object" as the heat-load program keeps it in its IDs ("|" between links; an
 * empty document part is the heat-load document's own). A link without ';' is an object of the
 * current document. Written from its callers (HHInstance's counterpart selection and the DHCI
 * provider of 271, which keeps the links in sorted dictionaries).
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Interface.Global
{
    public interface IObjectLink : IComparable<IObjectLink>
    {
        Guid DocumentId { get; }
        string ObjectId { get; }
    }

    public class ObjectLink : IObjectLink
    {
        public Guid DocumentId { get; set; }

        public string ObjectId { get; set; }

        public bool HasValue => !string.IsNullOrEmpty(ObjectId);

        public bool IsSameDocument(Guid documentId) => DocumentId == documentId;

        /// <summary>Reads "document;object" (an empty or missing document part: Guid.Empty); a document part that is no GUID throws FormatException.</summary>
        public static ObjectLink CreateObjectLink(string link)
        {
            int separator = link.IndexOf(';');
            if (separator < 0)
                return new ObjectLink { ObjectId = link };
            string document = link.Substring(0, separator);
            return new ObjectLink
            {
                DocumentId = document.Length == 0 ? Guid.Empty : Guid.Parse(document),
                ObjectId = link.Substring(separator + 1),
            };
        }

        public static ObjectLink CreateObjectLink(string objectId, Guid documentId)
            => new ObjectLink { ObjectId = objectId, DocumentId = documentId };

        public static IEnumerable<ObjectLink> CreateObjectLinks(string links)
            => (links ?? "").Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries).Select(CreateObjectLink).ToList();

        public int CompareTo(IObjectLink other)
        {
            int result = DocumentId.CompareTo(other.DocumentId);
            return result != 0 ? result : string.CompareOrdinal(ObjectId, other.ObjectId);
        }

        public override bool Equals(object obj) => obj is IObjectLink other && CompareTo(other) == 0;

        public override int GetHashCode() => DocumentId.GetHashCode() ^ (ObjectId ?? "").GetHashCode();

        public override string ToString() => DocumentId + ";" + ObjectId;
    }
}
