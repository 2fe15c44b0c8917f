/*
 * Redraws its fields whenever ArticleLink changes, reading the article and image from
 * MaterialRepository and the manufacturer name from ManufacturerRepository. The repositories are
 * plain properties, so they must be set before the link: setting them later does not redraw.
 */
using System.Windows;
using System.Windows.Controls;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Material.Model;
using Talrovel.Material.Articles.Contract.Model;

namespace Talrovel.Core.Material.Views.Controls
{
    /// <summary>
    /// Shows the article of the bound article link from the material repository: its manufacturer,
    /// number, picture and texts. Without an article (or repository) the fields stay empty.
    /// </summary>
    public partial class ArticleViewerControl : UserControl
    {
        /// <summary>
        /// The change callback is the only trigger for ShowArticle.
        /// </summary>
        public static readonly DependencyProperty ArticleLinkProperty = DependencyProperty.Register(
            nameof(ArticleLink), typeof(ArticleLink), typeof(ArticleViewerControl), new PropertyMetadata(null, (d, e) => ((ArticleViewerControl)d).ShowArticle()));

        public ArticleViewerControl()
        {
            InitializeComponent();
        }

        public IMaterialRepository MaterialRepository { get; set; }

        public IManufacturerRepository ManufacturerRepository { get; set; }

        public ArticleLink ArticleLink
        {
            get => (ArticleLink)GetValue(ArticleLinkProperty);
            set => SetValue(ArticleLinkProperty, value);
        }

        private void ShowArticle()
        {
            var link = ArticleLink;
            var article = link == null ? null : MaterialRepository?.TryGetArticle(link);
            // The manufacturer id is shown instead when no manufacturer repository is set or it
            // knows no such manufacturer.
            ManufacturerText.Text = link == null ? null : ManufacturerRepository?.TryGetManufacturer(link.ManufacturerId)?.Name ?? link.ManufacturerId;
            ArticleNumberText.Text = link?.ArticleNumber;
            // The image is fetched only when an article was found.
            ArticleImage.Source = article == null ? null : MaterialRepository.TryGetImage(link);
            ShortText1Text.Text = article?.ShortText1;
            ShortText2Text.Text = article?.ShortText2;
            LongText.Text = article?.LongText;
        }
    }
}
