/*
 * Three ZirkulationsAnbindungsTyp values; None is listed first and so is the default zero value.
 */
namespace Talrovel.Core.Rbz.LeitungsModelierung.Trinkwasser.Helpers
{
    public enum ZirkulationsAnbindungsTyp
    {
        None,
        ZirkulationseinführungsSeite,
        RingSeite
    }
}
