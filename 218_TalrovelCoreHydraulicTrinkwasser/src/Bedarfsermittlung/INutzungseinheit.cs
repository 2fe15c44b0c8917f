/*
 * Exposes a usage unit's id, its consumer limit and whether non-standard consumers count.
 */
namespace Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Bedarfsermittlung
{
    public interface INutzungseinheit
    {
        string NutzungseinheitId { get; }
        int MaxAnzahlVerbraucher { get; }
        bool NonStandardVerbraucherBerücksichtigen { get; }
    }
}
