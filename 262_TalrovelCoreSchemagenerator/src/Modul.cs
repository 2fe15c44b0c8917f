/*
 * Module kinds; COUNT's value 4 matches the four modules before it, and NONE follows at 5.
 */
namespace Talrovel.Core.Schemagenerator
{
    public enum Modul
    {
        TW,
        AW,
        HZ,
        NG,
        /// <summary>
        /// Anzahl
        /// </summary>
        COUNT,
        NONE
    }
}
