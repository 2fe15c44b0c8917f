/*
 * Lets a characteristics object reach the consumer characteristics of its main component.
 */
namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher
{
    public interface IVerbraucherHauptBauteilMerkmale
    {
        VerbraucherMerkmale Bauteil { get; }
    }
}
