/*
 * The user-interface state a calculation document keeps with its file: the selected trade of 140's settings.
 */
namespace Talrovel.Core.Calculation.Contracts.Persistence
{
    public interface IUiSettings : Dpni.Contracts.Persistence.IUiSettings
    {
    }
}
