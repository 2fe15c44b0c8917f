/*
 * Pressure stages whose integer value equals the number in the member name.
 */
namespace Talrovel.KTS.Contracts.Options.Model
{
    public enum Druckstufe
    {
        /// <summary>
        /// Casting PN6 to int yields 6, so the value can be used directly as that number.
        /// </summary>
        PN3 = 3,
        PN6 = 6,
        PN10 = 10
    }
}
