/*
 * Holds an assortment's identifier, display name and optional flag image for display, with
 * equality and hashing based on the identifier alone.
 */
using System.Diagnostics;
using System.Windows.Media;
using Talrovel.Material.Articles.Contract.Model;

namespace Talrovel.Core.ProjectAndApplicationData.UI.ViewModels.ProjectData;

[DebuggerDisplay("{AssortmentId}: {Name}")]
class AssortmentViewModel 
{
    // Constructors
    public AssortmentViewModel(AssortmentId assortmentId, string name, ImageSource flag = null)
    {
        AssortmentId = assortmentId;
        Name = name;
        Flag = flag;
    }

    // Properties
    public AssortmentId AssortmentId { get; }
    public string Name { get; }
    public ImageSource Flag { get; set; }

    // Methods
    public override bool Equals(object? obj)=> Equals(obj as AssortmentViewModel);

    public bool Equals(AssortmentViewModel? other)
    {
        if (other == null)
        {
            return false;
        }

        // Name and Flag are ignored, so two instances with the same AssortmentId but different
        // names count as equal; GetHashCode uses the same key to stay consistent with this.
        return AssortmentId == other.AssortmentId;
    }

    public override int GetHashCode()
    {
        return AssortmentId.GetHashCode();
    }
}
