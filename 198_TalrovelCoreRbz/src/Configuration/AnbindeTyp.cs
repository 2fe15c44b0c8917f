/*
 * Five AnbindeTyp values, each with a Description text for display; for example, Einzelzuleitung
 * shows as "Stichleitung" and Ttmb as "Thermotrenner".
 */
using System.ComponentModel;

namespace Talrovel.Core.Rbz.Configuration
{
    public enum AnbindeTyp
    {
        [Description("Stichleitung")]
        Einzelzuleitung,
        [Description("T-Stück Durchgang")]
        Durchgang,
        [Description("T-Stück Abgang")]
        Abgang,
        [Description("Doppelwandscheibe")]
        Doppelwandscheibe,
        [Description("Thermotrenner")]
        Ttmb
    }
}
