using System.Collections.Generic;
using Talrovel.Messages.Contracts;

namespace Talrovel.Messages.Services
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// A part that may not stand in the bypass of a single-pipe heating circuit (167's
        /// thermostat and return-valve bypass rule).
        /// </summary>
        public static DitaText HzNichtErlaubtesBauteilInEinrohrBypass(string bauteilName) => DitaTextLookup.GetDitaText("HzNichtErlaubtesBauteilInEinrohrBypass", new Dictionary<string, object>() { { "bauteilName", bauteilName } });
    }
}
