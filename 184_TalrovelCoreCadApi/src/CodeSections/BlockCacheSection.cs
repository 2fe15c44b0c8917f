/*
 * Turns block caching on in a block repository for the span of a using block and switches it off
 * on dispose, whether or not it was on before.
 */
using System;
using Talrovel.Core.CadApi.Repositories;

namespace Talrovel.Core.CadApi.CodeSections
{
    public class BlockCacheSection : IDisposable
    {
        private readonly ICadBlockRepository _cadBlockRepository;

        public BlockCacheSection(ICadBlockRepository cadBlockRepository)
        {
            _cadBlockRepository = cadBlockRepository;
            cadBlockRepository.IsBlockCachingActive = true;
        }

        public void Dispose()
        {
            _cadBlockRepository.IsBlockCachingActive = false;
        }
    }
}
