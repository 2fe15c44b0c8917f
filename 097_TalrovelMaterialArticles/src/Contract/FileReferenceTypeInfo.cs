/*
 * Immutable description of a file reference type: its ReferenceType id with a name and an image
 * string, stored as given.
 */
using System.Diagnostics;

namespace Talrovel.Material.Articles.Contract
{
    [DebuggerDisplay("{Id}: {Name}, {Image}")]
    public class FileReferenceTypeInfo
    {
        public FileReferenceTypeInfo(ReferenceType id, string name, string image)
        {
            Id = id;
            Name = name;
            Image = image;
        }

        public ReferenceType Id { get; }
        public string Name { get; }
        public string Image { get; }
    }
}
