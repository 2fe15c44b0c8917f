/*
 * Exposes one currency symbol string through CurrenySymbol.
 */
namespace Talrovel.Core.Material.Contracts
{
    public interface ICurrencySymbolRepository
    {
        string CurrenySymbol { get; }
    }
}
