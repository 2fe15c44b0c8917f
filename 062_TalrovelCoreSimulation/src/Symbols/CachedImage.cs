/*
 * Holds one bitmap for the most recently requested link and loads it through the material
 * repository on first demand. A failed load is remembered, so the same link is not tried again
 * until a different link is requested.
 */
using System;
using System.Drawing;
using System.Windows.Media.Imaging;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Graphics;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Material.Extensions;
using Talrovel.Material.Articles.Contract;
using Talrovel.Ui.Wpf.Graphics;

namespace Talrovel.Core.Simulation.Symbols
{
    internal class CachedImage
    {
        private readonly IMaterialRepository _materialRepository;
        private DatanormLink _datanormLink = DatanormLink.Empty;
        private Bitmap _image;
        private bool _errorWhenLoadingImage;

        public CachedImage(IMaterialRepository materialRepository)
        {
            _materialRepository = materialRepository;
        }

        public Bitmap TryGetImage(DatanormLink datanormLink)
        {
            // A different link discards the cached bitmap and the failure flag, so only one link's
            // image is kept at a time.
            if (_datanormLink != datanormLink)
            {
                _image = null;
                _errorWhenLoadingImage = false;
                _datanormLink = datanormLink;
            }

            if (_image != null)
            {
                return _image;
            }

            if (_datanormLink == DatanormLink.Empty)
            {
                return null;
            }

            if (_errorWhenLoadingImage)
            {
                return null;
            }

            // Set before loading so that both an exception and a null result leave the link marked
            // as failed; only a non-null bitmap clears it.
            _errorWhenLoadingImage = true;
            try
            {
                _image = GetImage(datanormLink);
            }
            catch (Exception)
            {
                // ignored
            }

            if (_image != null)
            {
                _errorWhenLoadingImage = false;
            }
            return _image;
        }

        private Bitmap GetImage(DatanormLink datanormLink)
        {
            // Looks up the article first, then fetches the image by the article's own link; a null
            // from either lookup yields null.
            IArticle article = _materialRepository.TryGetArticle(datanormLink.ToArticleLink());
            if (article == null)
            {
                return null;
            }
            BitmapImage image = _materialRepository.TryGetImage(article.ArticleLink);
            return image != null ? ImageHelper.GetBitmapFromBitmapImage(image) : null;
        }
    }
}
