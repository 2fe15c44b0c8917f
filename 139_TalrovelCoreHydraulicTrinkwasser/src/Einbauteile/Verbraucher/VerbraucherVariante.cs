/*
 * Lists consumer fixture types with fixed numeric values. Undefiniert is 0, so an unset value
 * means no type, and since the enum is serializable, renumbering would change stored data.
 */
using System;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher
{
    [Serializable]
    public enum VerbraucherVariante
    {
        Undefiniert = 0,
        Waschtisch = 1,
        Dusche = 2,
        Badewanne = 3,
        Bidet = 4,
        Urinal = 5,
        UrinalMitSpülkasten = 6,
        Zapfventil = 7,
        AuslaufventilMitStrahlregler = 8,
        Küchenspüle = 9,
        Waschmaschine = 10,
        Spülmaschine = 11,
        WC = 12,
        WCmitDruckspüler = 13,
    }
}
