/*
 * Lists the three ways drains can be placed: manual, automatic or on-line.
 */
namespace Talrovel.Core.Hydraulic.UI.Abwasser.Contracts
{
    public enum DrainsPlacement
    {
        Manual = 0,
        Automatic = 1,
        OnLine = 2,
    }
}
