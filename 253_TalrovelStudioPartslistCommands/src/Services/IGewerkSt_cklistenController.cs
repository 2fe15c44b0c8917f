using System.Threading.Tasks;
using Talrovel.Common.Partslist.Model;

namespace Talrovel.Studio.Partslist.Services
{
    /// <summary>
    /// What the parts list commands ask of the document's trade: the parts list of its calculated network, its pieces
    /// marked with the given trade id.
    /// </summary>
    public interface IGewerkStücklistenController
    {
        Task<Stückliste> CreateStücklisteAsync(string gewerkId);
    }
}
