/*
 * Names the three coordinate axes x, y and z, in that order.
 */
namespace Talrovel.Api.Upw.Ui.Contracts
{
    public enum Axis
    {
        x,
        y,
        z
    }
}
