/*
 * Contract for reading and writing parts-list files, and for naming the file that belongs to a
 * document and trade.
 */
using Talrovel.Common.Partslist.Model;

namespace Talrovel.Common.Partslist.Persistence
{
    public interface IStücklistenRepository
    {
        string FileExtension { get; }

        Stückliste Load(string filename);

        void Save(Stückliste stückliste, string filename);

        string BerechneStücklistenDateiName(string documentName, string gewerkId, bool forDpni = false);
    }
}
