/*
 * Wraps one material configuration for display, combining a sortiment label, optional description
 * info and two file-based extras: a logo image in the configuration directory, loaded on first
 * access, and a products PDF whose existence is checked once at construction.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Talrovel.Common.Installation;

namespace Talrovel.Core.ProjectAndApplicationData.UI.ViewModels.MaterialSelection
{
    [DebuggerDisplay("{" + nameof(Id) + "}")]
    public class MaterialConfigurationViewModel
    {
        private ImageSource _optionsImage;
        private readonly string _productsFile;

        public string Id => MaterialConfiguration.Id;

        public MaterialConfiguration MaterialConfiguration { get; }

        public string SortimentDisplayName { get; }

        public MaterialConfigurationViewModel(MaterialConfiguration materialConfiguration, string sortimentDisplayName, string spezificationDisplayName, FullConfigurationInfo configurationInfo)
        {
            MaterialConfiguration = materialConfiguration;
            // The specification label is appended in parentheses only when it is non-empty, so X
            // and Y become X (Y).
            SortimentDisplayName = string.IsNullOrEmpty(spezificationDisplayName) ? sortimentDisplayName : (sortimentDisplayName + " (" + spezificationDisplayName + ")");
            ConfigurationInfo = configurationInfo;
            _productsFile = TryGetProductsPdf();
        }

        /// <summary>
        /// A null result is not cached, so a missing logo is searched for again on every read.
        /// </summary>
        public ImageSource OptionsImage => _optionsImage ?? (_optionsImage = GetImage());

        public FullConfigurationInfo ConfigurationInfo { get; }

        /// <summary>
        /// Null when no configuration info was supplied.
        /// </summary>
        public MaterialConfigurationInfoLine[] Lines => ConfigurationInfo?.Info.Lines;

        private ImageSource GetImage()
        {
            if (string.IsNullOrEmpty(ConfigurationInfo?.ConfigDirectory))
            {
                return null;
            }

            var imageFile = Path.Combine(ConfigurationInfo.ConfigDirectory, "logo.png");
            if (!File.Exists(imageFile))
            {
                return null;
            }

            var uri = new Uri(imageFile, UriKind.Absolute);
            return new BitmapImage(uri);
        }

        private string TryGetProductsPdf()
        {
            if (ConfigurationInfo == null)
            {
                return null;
            }

            // The PDF is searched in a Produktdatenkatalog folder three levels above the
            // configuration directory, named after the string form of the Derivat; null means no
            // link is offered.
            var productsFile = Path.Combine(ConfigurationInfo.ConfigDirectory, "..", "..", "..", "Produktdatenkatalog",
                $"Produkte {MaterialConfiguration.Derivat}.pdf");
            return !File.Exists(productsFile) ? null : productsFile;
        }

        public bool IsProductLinkAvailable => !string.IsNullOrEmpty(_productsFile);

        public string ProductsFile => _productsFile;
    }
}
