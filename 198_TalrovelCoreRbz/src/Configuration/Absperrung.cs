/*
 * Five Absperrung options; Ohne is listed first and so is the default zero value.
 */
namespace Talrovel.Core.Rbz.Configuration
{
    public enum Absperrung
    {
        Ohne,
        Ap,
        Up,
        VavAp,
        VavUp
    }
}
