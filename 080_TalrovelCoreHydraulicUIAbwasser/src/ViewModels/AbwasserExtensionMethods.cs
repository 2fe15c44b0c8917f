/*
 * Extension methods that choose a pipe-type icon for a drainage section from its medium, returned
 * either as a WPF BitmapImage or converted to a System.Drawing Bitmap.
 */
namespace Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels
{
    using System.Drawing;
    using System.IO;
    using System.Reflection;

    using Talrovel.Ui.Wpf.Graphics;

    public static class AbwasserExtensionMethods
    {
        public static System.Windows.Media.Imaging.BitmapImage GetLeitungsartImage(
            this Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken.AbwasserTeilstrecke teilstrecke)
        {
            string resourcePath;

            // Any medium without its own case below falls back to the waste water icon.
            switch (teilstrecke.Medium)
            {
                case Talrovel.Common.Domaintypes.Hydraulik.Medium.Luft:
                    resourcePath = "Images/Lüftung.png";
                    break;
                case Talrovel.Common.Domaintypes.Hydraulik.Medium.Regenwasser:
                    resourcePath = "Images/RegenWasser.png";
                    break;
                case Talrovel.Common.Domaintypes.Hydraulik.Medium.Mischwasser:
                    resourcePath = "Images/MischWasser.png";
                    break;
                case Talrovel.Common.Domaintypes.Hydraulik.Medium.Fett:
                    resourcePath = "Images/FettLeitung.png";
                    break;
                case Talrovel.Common.Domaintypes.Hydraulik.Medium.Vakuum:
                    resourcePath = "Images/Vakuum.png";
                    break;
                case Talrovel.Common.Domaintypes.Hydraulik.Medium.NotEntwässerung:
                    resourcePath = "Images/NotEntleerung.png";
                    break;
                default:
                    resourcePath = "Images/SchmutzWasser.png";
                    break;
            }

            // The path is resolved against the resources of the assembly that contains this code,
            // not the caller's assembly.
            return ImageHelper.CreateBitmapImageFromResource(Assembly.GetExecutingAssembly(), resourcePath);
        }

        public static Bitmap GetLeitungsartBitmap(this Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken.AbwasserTeilstrecke teilstrecke)
        {
            // Only IOException is caught and turned into a null result, so callers must handle
            // null. Other exceptions from loading or conversion propagate.
            try
            {
                return ImageHelper.GetBitmapFromBitmapImage(GetLeitungsartImage(teilstrecke));
            }
            catch (IOException)
            {
            }
            return null;
        }
    }
}
