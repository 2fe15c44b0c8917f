/*
 * Caches CAD blocks by name, so repeated lookups don't reload them from the document. GetBlock
 * checks the cache first. Only on a miss does it ask GetBlockFromDocument, which subclasses can
 * override, and it caches only a non-null result. The removal methods and ClearBlockCache let
 * callers force a reload, and all name matching is case-insensitive, done through ToUpper on both
 * sides.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.CadApi.GraphicPrimitives;
using Teigha.DatabaseServices;

namespace Talrovel.Studio.CadApi.Repositories
{
    public class CadBlockRepository : ICadBlockRepository
    {
        protected List<CadBlock> Blocks;
        private CadDocument _Document;

        public CadBlockRepository()
        {
            Blocks = new List<CadBlock>();
        }

        public CadDocument Document
        {
            get { return _Document; }
            set { _Document = value; }
        }
        #region Inquiry

        protected CadBlock FindBlockNameInCache(string blockName)
        {
            // FirstOrDefault yields null on a miss; a null blockName throws on ToUpper.
            var block = Blocks.FirstOrDefault(b => b.BlockName.ToUpper() == blockName.ToUpper());

            return block;
        }

        public void ClearBlockCache()
        {
            this.Blocks.Clear();
        }

        public void RemoveBlockFromCache(string blockName)
        {
            var block = FindBlockNameInCache(blockName);
            // When the name isn't cached, block is null and Remove finds nothing, leaving the list
            // unchanged.
            this.Blocks.Remove(block);
        }

        public void ResolveReferencedBlock(CadBlockReference blockRef)
        {
            // The reference's Block becomes null when GetBlock finds no such block.
            blockRef.Block = GetBlock(blockRef.BlockName);
        }

        public CadBlock GetBlock(string blockName)
        {
            var previouslyLoadedBlock = FindBlockNameInCache(blockName);

            CadBlock result;

            if (previouslyLoadedBlock == null)
            {
                result = GetBlockFromDocument(blockName);
                // Misses are not cached, so the next call for the same name queries the document
                // again.
                if (result == null)
                    return null;
                Blocks.Add(result);
            }
            else
                result = previouslyLoadedBlock;

            return result;
        }


        protected virtual CadBlock GetBlockFromDocument(string blockName)
        {
            // Unknown names return before the document is locked.
            if (!ExistsBlock(blockName))
                return null;

            CadBlock result = null;

            // Document access happens under a lock that the using block releases, even on an
            // exception.
            using (Document.LockDocument())
            {
               
            
            }

            return result;
        }


        #endregion Inquiry

        #region Create

        /// <summary>
        /// Import of block
        /// </summary>
        /// <param name="block">Imported block</param>
        public virtual void Add(CadBlock block)
        {
           
        }

        /// <summary>
        /// Imports block to ddoc from the file
        /// </summary>
        /// <param name="fileName">fileName and path of the file</param>
        /// <returns>Name of added block</returns>
        public virtual string AddFromFile(string fileName)
        {
         

            return null;
        }


        #endregion Create

        #region Return

        public virtual void RemoveBlockName(string blockName)
        {
            // Unlike RemoveBlockFromCache, this drops every cached entry whose name matches, not
            // just the first one.
            this.Blocks.RemoveAll(b => b.BlockName.ToUpper() == blockName.ToUpper());
        }

        #endregion Return

        public virtual bool ExistsBlock(string blockID)
        {
          

            return true;
        }
    }
}
