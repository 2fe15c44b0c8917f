/*
 * Holds meter sizing figures: a nominal flow, the maximum measurable power and a flow range. Each
 * value is optional, and null means it was not given.
 */
namespace Talrovel.Material.TechnicalData.Model.Blatt2
{
    using Talrovel.Common.Domaintypes.Hydraulik;
    using Talrovel.Common.Domaintypes;

    public class Mengenzähler
    {
        public Volumenstrom? NenngrößeMengenzählerQp { get; set; }

        public Leistung? MaximaleMessbareLeistung { get; set; }

        /// <summary>
        /// The flow range bounds here and below are independent nullable values, and the code does
        /// not check their order.
        /// </summary>
        public Volumenstrom? MinimalerDurchfluss { get; set; }

        public Volumenstrom? MaximalerDurchfluss { get; set; }
    }
}
