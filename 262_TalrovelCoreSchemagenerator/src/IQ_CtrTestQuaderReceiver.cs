/*
 * Receives a Quader_Base through a single OnChangeQuader callback.
 */
namespace Talrovel.Core.Schemagenerator
{
    public interface IQ_CtrTestQuaderReceiver
    {
        void OnChangeQuader(Quader_Base qb);
    }
}
