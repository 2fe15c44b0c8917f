/*
 * Single callback receiving TrashData through OnReceiveData.
 */
namespace Talrovel.Core.Schemagenerator
{
    public interface IReceiver_TrashData
    {
        void OnReceiveData(TrashData data);
    }
}
