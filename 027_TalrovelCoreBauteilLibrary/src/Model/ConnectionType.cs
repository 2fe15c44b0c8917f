/*
 * Connection direction with Out fixed at 0, then In 1 and Neutral 2.
 */
namespace Talrovel.Core.BauteilLibrary.Model
{
    public enum ConnectionType
    {
        Out = 0,

        In,

        Neutral
    }
}
