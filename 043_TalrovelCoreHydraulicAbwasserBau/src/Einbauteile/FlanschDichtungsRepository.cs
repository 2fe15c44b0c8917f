/*
 * Lists every FlanschDichtung enum value, building a fresh array from Enum.GetValues on each
 * access.
 */
namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile
{
    public static class FlanschDichtungsRepository
    {
        public static FlanschDichtung[] AvailableFlanschDichtungen => (FlanschDichtung[])System.Enum.GetValues(typeof(FlanschDichtung));
    }
}
