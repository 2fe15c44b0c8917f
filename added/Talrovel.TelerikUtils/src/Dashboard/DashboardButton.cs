using System.Windows.Input;
using System.Windows.Media;

namespace Talrovel.TelerikUtils.Dashboard
{
    /// <summary>
    /// One tile of a dashboard: a designation at the top left, an image, up to three text lines,
    /// a state, and the command run when the tile is clicked.
    /// </summary>
    public class DashboardButton
    {
        public DashboardButton(string itemDesignation, ImageSource image, DashboardButtonStatus dashboardButtonStatus, ICommand command,
            string textLine1, string textLine2, string textLine3)
        {
            ItemDesignation = itemDesignation;
            Image = image;
            DashboardButtonStatus = dashboardButtonStatus;
            Command = command;
            TextLine1 = textLine1;
            TextLine2 = textLine2;
            TextLine3 = textLine3;
        }

        public string ItemDesignation { get; }

        public ImageSource Image { get; }

        public DashboardButtonStatus DashboardButtonStatus { get; set; }

        public ICommand Command { get; }

        public string TextLine1 { get; set; }

        public string TextLine2 { get; set; }

        public string TextLine3 { get; set; }

        public string ToolTip { get; set; }

        public double Width { get; set; }

        /// <summary>The tile's image as the simulation report prints it.</summary>
        public System.Windows.Media.Imaging.BitmapImage ItemImage => Image as System.Windows.Media.Imaging.BitmapImage;

        public string ValueText { get; set; }

        public Color BackgroundColor { get; set; }
    }
}
