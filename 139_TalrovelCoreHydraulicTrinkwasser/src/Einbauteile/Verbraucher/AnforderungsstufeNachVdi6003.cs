/*
 * Requirement levels after VDI 6003; Keine is 0, so level Null is stored as 1.
 */
namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher
{
    public enum AnforderungsstufeNachVdi6003
    {
        Keine = 0,
        Null = 1,
        I = 2,
        II = 3,
        III = 4,
    }
}
