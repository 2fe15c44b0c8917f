/*
 * Persisted UI state consisting only of the selected trade.
 */
namespace Talrovel.Core.Dpni.Contracts.Persistence
{
    public interface IUiSettings
    {
        Trade SelectedTrade { get; set; }
    }
}
