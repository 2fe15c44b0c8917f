/*
 * ZirkPositionType choice of None, Left or Right; None is listed first and so is the default zero
 * value.
 */
namespace Talrovel.Core.Rbz.LeitungsModelierung.Trinkwasser.AusfädelungStockwerk
{
    public enum ZirkPositionType
    {
        None,
        Left,
        Right
    }
}
