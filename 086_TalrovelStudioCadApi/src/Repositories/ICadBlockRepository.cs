/*
 * Contract for adding, loading from file, looking up and removing CAD blocks, clearing the block
 * cache, and resolving a block reference's block.
 */
using Talrovel.Studio.CadApi.GraphicPrimitives;

namespace Talrovel.Studio.CadApi.Repositories
{
    public interface ICadBlockRepository
    {
        void Add(CadBlock block);
        string AddFromFile(string fileName);
        void ClearBlockCache();
        bool ExistsBlock(string blockID);
        CadBlock GetBlock(string blockName);
        void RemoveBlockName(string blockName);
        void ResolveReferencedBlock(CadBlockReference blockRef);
    }
}
