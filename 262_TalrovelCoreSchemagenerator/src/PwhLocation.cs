/*
 * Placement side; Both is 1, not a bit combination of Right (2) and Left (3).
 */
namespace Talrovel.Core.Schemagenerator
{
    public enum PwhLocation
    {
        None = 0,
        Both = 1,
        Right = 2,
        Left = 3
    }
}
