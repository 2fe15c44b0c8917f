/*
 * One-way binding converter that maps an AnbindeTyp value to an image file path inside
 * ImageFolder; the reverse direction returns an empty string.
 */
using Talrovel.Core.Rbz.Configuration;
using System;
using System.Globalization;
using System.IO;
using System.Windows.Data;

namespace Talrovel.Core.Pipework.Drawing.Ui.Converters
{
      public class AnbindeTypToImageSourceConverter : IValueConverter
    {
        public string ImageFolder { get; set; }

        object IValueConverter.Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The direct cast needs a boxed AnbindeTyp; any other value type throws
            // InvalidCastException.
            AnbindeTyp anbindeTyp = (AnbindeTyp) value;

            // Enum values not listed below keep the empty name, so the result is ImageFolder
            // itself.
            var imageName = string.Empty;
            switch (anbindeTyp)

            {

                case AnbindeTyp.Abgang:
                    imageName = "T-Stück Abgang.png";
                    break;
                case AnbindeTyp.Doppelwandscheibe:
                    imageName = "Doppelwandscheibe.png";
                    break;
                case AnbindeTyp.Durchgang:
                    imageName = "T-Stück Durchgang.png";
                    break;
                case AnbindeTyp.Einzelzuleitung:
                    imageName = "Stichleitung.png";
                    break;
                case AnbindeTyp.Ttmb:
                    imageName = "Thermotrenner.png";
                    break;
            }

            // Path.Combine joins folder and file name; for example, Durchgang gives the folder
            // plus "T-Stück Durchgang.png". ImageFolder must not be null here.
            return Path.Combine(ImageFolder, imageName);
        }

        /// <summary>
        /// No mapping back exists; every call returns an empty string.
        /// </summary>
        object IValueConverter.ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return string.Empty;
        }
    }
}
