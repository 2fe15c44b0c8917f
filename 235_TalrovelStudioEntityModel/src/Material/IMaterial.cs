/*
 * Exposes a Stueckliste, which can be read and written, under the name Material.
 */
namespace Talrovel.Studio.EntityModel.Material
{
    public interface IMaterial
    {
        Stueckliste Material { get; set; }
    }
}
