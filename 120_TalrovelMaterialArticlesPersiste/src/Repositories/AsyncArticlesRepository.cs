/*
 * Builds a slow repository in the background. The constructor starts a task that calls the
 * factory, and the first GetArticles call blocks until that task ends before passing each query to
 * the built repository.
 */
namespace Talrovel.Material.Articles.Persistence.Repositories
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Contract;
    using Contract.Repositories;

    public class AsyncArticlesRepository : IGlobalArticlesRepository
    {
        private readonly Func<IGlobalArticlesRepository> _repositoryFactory;

        private volatile Task _loadingTask;
        private IGlobalArticlesRepository _repository;

        public AsyncArticlesRepository(Func<IGlobalArticlesRepository> repositoryFactory)
        {
            _repositoryFactory = repositoryFactory;

            _loadingTask = new Task(Load);
            _loadingTask.Start();
        }

        private void Load()
        {
            _repository = _repositoryFactory();
        }

        public IEnumerable<IGlobalArticle> GetArticles(Predicate<IGlobalArticle> predicate)
        {
            var loadingTask = _loadingTask;
            if (loadingTask != null)
            {
                Task.WaitAll(loadingTask);
                // Clearing the field lets later calls skip the wait. If the factory threw, WaitAll
                // rethrows and the field stays set, so every call fails the same way.
                _loadingTask = null;
            }
            
            return _repository.GetArticles(predicate);
        }
    }
}
