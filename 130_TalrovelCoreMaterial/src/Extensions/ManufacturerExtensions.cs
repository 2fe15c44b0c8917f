/*
 * Produces a manufacturer's logo as a WPF BitmapImage in two ways. From ManufacturerData it asks
 * an IManufacturerRepository for the file path; from a Manufacturer it uses LogoFilename directly
 * after checking that the file exists. Both return null instead of an image when there is nothing
 * to load.
 */
using System;
using System.IO;
using System.Windows.Media.Imaging;
using Talrovel.Material.Articles.Contract.Model;
using Talrovel.Core.Material.Model;

namespace Talrovel.Core.Material.Extensions
{
    public static class ManufacturerExtensions
    {
        public static BitmapImage TryGetLogo(this ManufacturerData manufacturer, IManufacturerRepository manufacturerRepository)
        {
            if (manufacturer == null)
            {
                return null;
            }

            var logoFile = manufacturerRepository.TryGetLogoFilePath(new ManufacturerId(manufacturer.ManufacturerId), manufacturer.LogoFilename);
            if (logoFile == null) return null;
            return new BitmapImage(new Uri(logoFile));
        }

        /// <summary>
        /// The logo file the manufacturer was read with; null when it names none or the file is missing.
        /// </summary>
        public static BitmapImage GetLogo(this Manufacturer manufacturer)
        {
            if (string.IsNullOrEmpty(manufacturer?.LogoFilename) || !File.Exists(manufacturer.LogoFilename))
            {
                return null;
            }

            // GetFullPath turns a relative LogoFilename into an absolute path, which the
            // single-argument Uri constructor needs.
            return new BitmapImage(new Uri(Path.GetFullPath(manufacturer.LogoFilename)));
        }
    }
}
