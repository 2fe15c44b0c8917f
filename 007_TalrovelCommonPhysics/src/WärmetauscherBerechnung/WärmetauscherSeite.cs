/*
 * Names the two sides of a heat exchanger, primary and secondary.
 */
namespace Talrovel.Common.Physics.WärmetauscherBerechnung
{
    public enum WärmetauscherSeite
    {
        Primär,
        Sekundär
    }
}
