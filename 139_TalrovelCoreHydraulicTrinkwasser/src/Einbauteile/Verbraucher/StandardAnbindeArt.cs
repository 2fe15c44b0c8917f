/*
 * Lists the standard ways a consumer is connected: none, or through a wall plate.
 */
using System;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher
{
    [Serializable]
    public enum StandardAnbindeArt
    {
        Keine,
        Wandscheibe
    }
}
