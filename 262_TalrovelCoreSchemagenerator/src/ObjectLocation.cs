/*
 * Side of an object; None comes first, so it is the default value 0.
 */
namespace Talrovel.Core.Schemagenerator
{
    public enum ObjectLocation
    {
        None,
        Left,
        Right
    }
}
