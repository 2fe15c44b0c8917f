/*
 * Group labelled "Trinkwasser" that nests the Allgemein, Versorgung and Stockwerk groups as
 * settable properties.
 */
namespace Talrovel.Core.Rbz.Configuration
{
    public class Trinkwasser : RbzConfigGroup
    {
        public TrinkwasserAllgemein Allgemein { get; set; }

        public VersorgungsLeitungsführung Versorgung { get; set; }

        public StockwerksLeitungsführung Stockwerk { get; set; }

        public override string DisplayName => "Trinkwasser";
    }
}
