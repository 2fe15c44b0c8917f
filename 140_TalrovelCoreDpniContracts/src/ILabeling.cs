/*
 * Resolves a handle to a labeling type, lists that type's ids with names and units, and reads
 * per-handle values and formatted text.
 */
namespace Talrovel.Core.Dpni.Contracts
{
    public interface ILabeling
    {
        string GetLabelingType(string handle);
        string[] GetAvailableIds(string labelingType);
        string GetDisplayName(string labelingType, string labelingId);
        string GetUnit(string labelingType, string labelingId);
        string GetValue(string handle, string labelingId);
        string GetFormatedLabelingText(string handle);
    }
}
