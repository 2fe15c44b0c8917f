/*
 * Stores one window's position, size and maximized state and applies them back to a window.
 * StoreLocation records the position relative to the owner, when there is one, and the size
 * without the window's scale factor. Configure reverses the owner offset and restores the size for
 * resizable windows. SizeToFit and MoveIntoView then keep the window within the virtual screen
 * that spans all monitors.
 */
using System;
using System.Configuration;
using System.Windows;
using Talrovel.Common.Services.Contracts.Configuration;
using Talrovel.Ui.Wpf.Dialogs;

namespace Talrovel.Studio.UI.WPF.Settings
{
    internal class WindowLocationConfigurationElement : ConfigurationElement
    {
        public WindowLocationConfigurationElement()
        { }

        public WindowLocationConfigurationElement(string windowID, double top, double left, double width, double height)
        {
            this.WindowID = windowID;
            this.Top = top;
            this.Left = left;
            this.Width = width;
            this.Height = height;
        }

        [ConfigurationProperty("windowID", IsRequired = true)]
        public string WindowID
        {
            get
            {
                return (string)this["windowID"];
            }
            set
            {
                this["windowID"] = value;
            }
        }

        [ConfigurationProperty("left", IsRequired = true)]
        public double Left
        {
            get
            {
                return (double)this["left"];
            }
            set
            {
                this["left"] = value;
            }
        }

        [ConfigurationProperty("top", IsRequired = true)]
        public double Top
        {
            get
            {
                return (double)this["top"];
            }
            set
            {
                this["top"] = value;
            }
        }

        /// <summary>
        /// Width and height are optional, unlike the position attributes.
        /// </summary>
        [ConfigurationProperty("width")]
        public double Width
        {
            get
            {
                return (double)this["width"];
            }
            set
            {
                this["width"] = value;
            }
        }

        [ConfigurationProperty("height")]
        public double Height
        {
            get
            {
                return (double)this["height"];
            }
            set
            {
                this["height"] = value;
            }
        }

        [ConfigurationProperty("maximized", DefaultValue = false)]
        public bool Maximized
        {
            get
            {
                return (bool)this["maximized"];
            }
            set
            {
                this["maximized"] = value;
            }
        }

        public void Configure(Window window)
        {
            // The maximized state is restored only for windows whose ResizeMode allows resizing.
            if (Maximized
                && ((window.ResizeMode == ResizeMode.CanResize) || (window.ResizeMode == ResizeMode.CanResizeWithGrip)))
            {
                window.WindowState = WindowState.Maximized;
                window.ShowActivated = true;
            }
            // Stored coordinates are offsets from the owner, so an owner at Top 100 with a stored
            // Top of 50 places the window at 150.
            if ((window.Owner != null))
            {
                window.Top = Top + window.Owner.Top;
                window.Left = Left + window.Owner.Left;
            }
            else
            {
                window.Top = Top;
                window.Left = Left;
            }

            

            // Size is restored only for resizable windows; fixed-size windows keep their own size
            // but are still moved into view.
            if (((window.ResizeMode == ResizeMode.CanResize) || (window.ResizeMode == ResizeMode.CanResizeWithGrip)))
            {
                window.Width = Width;
                window.Height = Height;
                SizeToFit(window);
            }
            MoveIntoView(window);
        }

        internal void StoreLocation(Window window)
        {
            Maximized = window.WindowState == WindowState.Maximized;
            if ((window.Owner != null))
            {
                // Subtracting the owner's position keeps the offset valid when the owner later
                // opens somewhere else.
                Top = window.Top - window.Owner.Top;
                Left = window.Left - window.Owner.Left;
            }
            else
            {
                Top = window.Top;
                Left = window.Left;
            }

            if (((window.ResizeMode == ResizeMode.CanResize) || (window.ResizeMode == ResizeMode.CanResizeWithGrip)))
            {
                // Skalierung zurückrechnen
                // Breite, unter Berücksichtigung der Skalierung speichern, also tatsächliche Größe
                double scale = (window as TalrovelWindow)?.WindowScaling?.MainChild?.LayoutTransform?.Value.M11 ?? 1;
                // The scale is the horizontal factor of the main child's layout transform, and it
                // is 1 when the window is not a TalrovelWindow or has no transform. Only a positive
                // scale other than 1 is divided out: a window 1500 wide at scale 1.5 is stored as
                // 1000. A zero or negative scale stores the raw size and avoids dividing by zero.
                if ((scale > 0) && (Math.Abs(scale - 1.0) > double.Epsilon))
                {
                    Width = window.Width / scale;
                    Height = window.Height / scale;
                }
                else
                {
                    Width = window.Width;
                    Height = window.Height;
                }
            }
        }

        /// <summary>
        /// Clamps each dimension to the virtual screen, which covers all monitors, so a window 3000
        /// wide on a 1920-wide virtual screen becomes 1920 wide.
        /// </summary>
        public void SizeToFit(Window window)
        {
            if (window.Height > SystemParameters.VirtualScreenHeight)
            {
                window.Height = SystemParameters.VirtualScreenHeight;
            }

            if (window.Width > SystemParameters.VirtualScreenWidth)
            {
                window.Width = SystemParameters.VirtualScreenWidth;
            }
        }

        public void MoveIntoView(Window window)
        {

            // A window whose centre lies beyond the bottom or right edge is pulled back until its
            // far edge meets that edge. With a virtual width of 1920, Left 1700 and Width 800, the
            // centre is at 2100, so Left becomes 1120.
            if ((window.Top + (window.Height / 2)) > (SystemParameters.VirtualScreenTop + SystemParameters.VirtualScreenHeight))
            {
                window.Top = SystemParameters.VirtualScreenTop + SystemParameters.VirtualScreenHeight - window.Height;
            }
            if ((window.Left + (window.Width / 2)) > (SystemParameters.VirtualScreenLeft + SystemParameters.VirtualScreenWidth))
            {
                window.Left = SystemParameters.VirtualScreenLeft + SystemParameters.VirtualScreenWidth - window.Width;
            }

            // The top and left clamps run last, so a window larger than the screen ends up at the
            // screen's top-left corner rather than past it.
            if (window.Top < SystemParameters.VirtualScreenTop)
            {
                window.Top = SystemParameters.VirtualScreenTop;
            }
            if (window.Left < SystemParameters.VirtualScreenLeft)
            {
                window.Left = SystemParameters.VirtualScreenLeft;
            }
        }
    }
}
