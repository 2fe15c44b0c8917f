/*
 * Gives the pack path of a message level's 16-pixel symbol (the report's message list takes the
 * image name from the part after "component/Images/").
 */
using System;
using System.Globalization;
using System.Windows.Data;
using Talrovel.Messages.Contracts;

namespace Talrovel.Common.WpfTelerik.Controls.Messages.Converter
{
    public class MessageLevelToBitmapPathConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string bild;
            switch ((MessageLevel)value)
            {
                case MessageLevel.Success: bild = "OkCommand_16_gruen.png"; break;
                case MessageLevel.Information: bild = "information_16_blau.png"; break;
                case MessageLevel.Warning: bild = "sign_warning_16_gelb.png"; break;
                default: bild = "Error_16_rot.png"; break;
            }

            return "pack://application:,,,/Talrovel.Common.WpfTelerik;component/Images/" + bild;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
    }
}
