/*
 * One-way binding converter that maps a SpAnbindeTypTrinkwasser value to a path inside
 * ImageFolder, using the same five image names as the AnbindeTyp converter.
 */
using System;
using System.Globalization;
using System.IO;
using System.Windows.Data;
using Talrovel.Core.EntityModel.Pipework.BauteilAnbindung;

namespace Talrovel.Core.Pipework.Drawing.Ui.Converters
{
    public class SpAnbindeTypTrinkwasserToImageSourceConverter : IValueConverter
    {
        object IValueConverter.Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The cast needs a boxed SpAnbindeTypTrinkwasser; any other type throws
            // InvalidCastException.
            SpAnbindeTypTrinkwasser spAnbindeTypTrinkwasser = (SpAnbindeTypTrinkwasser) value;

            // Unlisted enum values keep the empty name, so the result is ImageFolder itself.
            var imageName = string.Empty;
            switch (spAnbindeTypTrinkwasser)

            {

                case SpAnbindeTypTrinkwasser.TstückAbgang:
                    imageName = "T-Stück Abgang.png";
                    break;
                case SpAnbindeTypTrinkwasser.Doppelwandscheibe:
                    imageName = "Doppelwandscheibe.png";
                    break;
                case SpAnbindeTypTrinkwasser.TstückDurchgang:
                    imageName = "T-Stück Durchgang.png";
                    break;
                case SpAnbindeTypTrinkwasser.Stichleitung:
                    imageName = "Stichleitung.png";
                    break;
                case SpAnbindeTypTrinkwasser.Thermotrenner:
                    imageName = "Thermotrenner.png";
                    break;
            }

            // For example, Stichleitung gives the folder plus "Stichleitung.png".
            return Path.Combine(ImageFolder, imageName);
        }

        /// <summary>
        /// Base folder for the image file names; it must be non-null when Convert runs, because
        /// Path.Combine rejects null.
        /// </summary>
        public string ImageFolder { get; set; }

        /// <summary>
        /// Converting back is not supported; every call returns an empty string.
        /// </summary>
        object IValueConverter.ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return string.Empty;
        }
    }
}
