/*
 * Empty serializable characteristics type of the drinking-water safety valve.
 */
using System;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher
{
    [Serializable]
    public class TrinkwasserSicherheitsVentilMerkmale : TerminierungsBauteilMerkmale
    {
    }
}
