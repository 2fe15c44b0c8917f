/*
 * Three access positions, valued 0 to 2 in declaration order.
 */
namespace Talrovel.Core.Schemagenerator
{
    public enum Access
    {
        accessLeft,
        accessRight,
        accessMid
    }
}
