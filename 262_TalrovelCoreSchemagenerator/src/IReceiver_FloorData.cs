/*
 * Takes FloorData with a redraw flag and registers an IDropReceiver for that data.
 */
namespace Talrovel.Core.Schemagenerator
{
    public interface IReceiver_FloorData
    {
        void OnReceiveData(FloorData data, bool bRedraw);
        void RegisterDragDropHandler(FloorData data, IDropReceiver dragDropHandler, bool bRedraw);
    }
}
