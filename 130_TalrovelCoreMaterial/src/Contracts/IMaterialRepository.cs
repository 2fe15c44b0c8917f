/*
 * Read access to the articles of the current assortment, looked up by ArticleLink, and to their
 * images as a WPF BitmapImage, a GDI+ Bitmap or a LazyBitmap, plus clearing the image cache.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Media.Imaging;
using Talrovel.Core.Material.Implementation;
using Talrovel.Material.Articles.Contract;
using Talrovel.Material.Articles.Contract.Model;

namespace Talrovel.Core.Material.Contracts
{
    public interface IMaterialRepository
    {
        string CurrrentAssortmentId { get; }

        IEnumerable<IArticle> GetArticles();

        IArticle TryGetArticle(ArticleLink articleLink);

        BitmapImage TryGetImage(ArticleLink articleLink);

        Bitmap TryGetBitmap(ArticleLink articleLink);

        void ClearImageCache();

        LazyBitmap TryGetLazyBitmap(ArticleLink articleLink);
    }
}
