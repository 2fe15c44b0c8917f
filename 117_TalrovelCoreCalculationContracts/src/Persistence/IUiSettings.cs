/*
 * The user-interface state a calculation document keeps with its file (the selected trade is
 * declared on the implementation in the document part, as the trade type lives in the Dpni contracts).
 */
namespace Talrovel.Core.Calculation.Contracts.Persistence
{
    public interface IUiSettings
    {
    }
}
