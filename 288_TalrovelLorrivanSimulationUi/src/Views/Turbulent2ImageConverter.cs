/*
 * Multi-binding converter that chooses a check or cross bitmap from a boolean and a network
 * section, switching to gray variants when the section is circulating. Each call builds a new
 * BitmapImage from a pack URI.
 */
using Talrovel.Lorrivan.Simulation.Network;
using System;
using System.Globalization;
using System.Windows.Data;

namespace Talrovel.Lorrivan.Simulation.Ui.Views
{
    public class Turbulent2ImageConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // Both inputs are type-checked before the casts below, so fewer than two values or a
            // wrong type yields null instead of throwing.
            if (values.Length < 2 || !(values[0] is bool) || !(values[1] is NetworkSection))
                return null;

            var isCrossed = (bool)values[0];
            var section = values[1] as NetworkSection;

            // The type check already rules out null here; for example, true with a circulating
            // section returns check_gray.png.
            if (section?.IsCirculating == true)
            {
                return isCrossed ?
                    new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Talrovel.Lorrivan.Simulation.Ui;component/Images/check_gray.png")) :
                    new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Talrovel.Lorrivan.Simulation.Ui;component/Images/cross_gray.png"));
            }

            // Default images when not circulating
            return isCrossed ?
                new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Talrovel.Lorrivan.Simulation.Ui;component/Images/check.png")) :
                new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Talrovel.Lorrivan.Simulation.Ui;component/Images/cross.png"));
        }

        public object[] ConvertBack(object value, Type[] targetType, object parameter, CultureInfo culture)
        {
            // One-way only: an image cannot be turned back into the two inputs.
            throw new NotSupportedException();
        }
    }
}
