/*
 * Contract for turning an old product-series id into its new id and group id.
 */
namespace Talrovel.Core.Produktfolgen.Converter.Contracts
{
    public interface IProduktfolgenIds4To5ConverterService
    {
        string TryGetNewId(string trade, bool isInsulationId, string oldId, out string productSeriesGroupId);
    }
}
