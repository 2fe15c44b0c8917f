/*
 * Receives StrandData through OnReceiveData and exposes a parameterless Refresh.
 */
namespace Talrovel.Core.Schemagenerator
{
    public interface IReceiver_StrandData
    {
        void OnReceiveData(StrandData data);

        void Refresh();
    }
}
