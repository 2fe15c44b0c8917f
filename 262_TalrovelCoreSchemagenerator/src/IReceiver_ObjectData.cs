/*
 * Single callback that receives an ObjectData instance.
 */
namespace Talrovel.Core.Schemagenerator
{
    public interface IReceiver_ObjectData
    {
        void OnReceiveData(ObjectData data);
    }
}
