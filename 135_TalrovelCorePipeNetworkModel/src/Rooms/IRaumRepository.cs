/*
 * Declares one lookup that returns a RaumInfo for a given oks string.
 */
namespace Talrovel.Core.PipeNetwork.Model.Rooms
{
    public interface IRaumRepository
    {
        RaumInfo TryGetRaumInfo(string oks);
    }
}
