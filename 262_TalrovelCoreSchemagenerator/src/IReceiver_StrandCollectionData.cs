/*
 * Takes StrandCollectionData with a redraw flag, registers an IDropReceiver for that data, and
 * exposes Refresh.
 */
namespace Talrovel.Core.Schemagenerator
{
    public interface IReceiver_StrandCollectionData
    {
        void OnReceiveData(StrandCollectionData data, bool bRedraw);
        void RegisterDragDropHandler(StrandCollectionData data, IDropReceiver dragDropHandler, bool bRedraw);

        void Refresh();
    }
}
