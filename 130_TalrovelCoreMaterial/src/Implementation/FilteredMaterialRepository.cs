using System.Collections.Generic;
using System.Drawing;
using System.Windows.Media.Imaging;
using Talrovel.Core.Material.Contracts;
using Talrovel.Material.Articles.Contract;
using Talrovel.Material.Articles.Contract.Model;

namespace Talrovel.Core.Material.Implementation
{
    /// <summary>
    /// The material repository that the program hands to its services, over the repository it
    /// loaded (which its owner keeps and disposes). Its callers name no filter: articles and
    /// images come from the inner repository as they are.
    /// </summary>
    public class FilteredMaterialRepository : IMaterialRepository
    {
        private readonly IMaterialRepository _materialRepository;

        public FilteredMaterialRepository(IMaterialRepository materialRepository)
        {
            _materialRepository = materialRepository;
        }

        public string CurrrentAssortmentId => _materialRepository.CurrrentAssortmentId;

        public IEnumerable<IArticle> GetArticles() => _materialRepository.GetArticles();

        public IArticle TryGetArticle(ArticleLink articleLink) => _materialRepository.TryGetArticle(articleLink);

        public BitmapImage TryGetImage(ArticleLink articleLink) => _materialRepository.TryGetImage(articleLink);

        public Bitmap TryGetBitmap(ArticleLink articleLink) => _materialRepository.TryGetBitmap(articleLink);

        public void ClearImageCache() => _materialRepository.ClearImageCache();

        public LazyBitmap TryGetLazyBitmap(ArticleLink articleLink) => _materialRepository.TryGetLazyBitmap(articleLink);
    }
}
