/*
 * Holds the heating power of the heat generator within a plant assembly.
 */
using Talrovel.Common.Domaintypes;

namespace Talrovel.KTS.ObjectModel
{
    public class WärmeErzeuger
    {
        public Leistung Leistung { get; set; }
    }
}
