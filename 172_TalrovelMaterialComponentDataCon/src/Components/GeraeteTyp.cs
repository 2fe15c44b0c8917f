/*
 * Enum used by FrischwasserStation.GeraeteTyp, with values S, M and L.
 */
namespace Talrovel.Material.ComponentData.Contracts.Components
{
    public enum GeraeteTyp
    {
        S,
        M,
        L
    }
}
