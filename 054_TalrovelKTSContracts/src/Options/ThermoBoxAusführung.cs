/*
 * Two thermo box variants, with Description texts serving as display labels.
 */
using System.ComponentModel;

namespace Talrovel.KTS.Contracts.Options
{
    public enum ThermoBoxAusführung
    {
        /// <summary>
        /// Description strings are display text and carry the "&lt; 500" and "&gt; 500" labels.
        /// </summary>
        [Description("< 500 Cu")]
        Cu = 0,

        [Description("> 500 Volledelstahl")]
        VollEdelstahl = 1
    }
}
