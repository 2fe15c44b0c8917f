/*
 * Wraps a map Component and reads two DynamicData entries once, at construction: a symbol id,
 * which is empty when the key is missing, and a ring-line flag.
 */
using Talrovel.Api.Upw.HydraulicMap;
using Talrovel.Lorrivan.Simulation.Contract.Network;

namespace Talrovel.Lorrivan.Simulation.Strategies.FlushingStrategies.Spültechnik
{
	internal class ComponentInfo
    {
        private const string BauteilSymbolIdKey = "BauteilSymbolId";
        private const string AnStockwerksRingleitungKey = "AnRingleitung";
        public ComponentInfo(Component component)
        {
            Component = component;
            SymbolId = component.DynamicData.TryGetValue(BauteilSymbolIdKey, out var bauteilSymbolId) ? bauteilSymbolId : string.Empty;
            // False when the key is absent; a present value that bool.Parse cannot read (anything
            // but "true" or "false", ignoring case) throws FormatException.
            AnRingleitung = component.DynamicData.TryGetValue(AnStockwerksRingleitungKey, out var anRingleitung) && bool.Parse(anRingleitung);
        }

        public Component Component { get; }
        public string SymbolId { get; }

        public bool AnRingleitung { get; }
    }
}
