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
        /// <summary>The id of the document's active trade, with which the commands mark the pieces.</summary>
        string GewerkId { get; }

        Task<Stückliste> CreateStücklisteAsync(string gewerkId);
    }
}
