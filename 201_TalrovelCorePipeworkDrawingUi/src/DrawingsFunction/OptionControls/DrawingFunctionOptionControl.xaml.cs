/*
 * Shows a drawing function's options beside a browser help page for that function. Setting
 * DrawingFunction swaps in the function's Options as content, shows the browser, and points it at
 * an address built from the default installation's product id and the function id. The
 * NavigationCompleted handler then leaves the browser border visible only if loading succeeded.
 */
using System.Windows;
using System.Windows.Controls;
using Talrovel.Common.BrowserControl.Models;
using Talrovel.Common.Installation;

namespace Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction.OptionControls
{
    /// <summary>
    ///     Interaktionslogik für DrawingFunctionOptionControl.xaml
    /// </summary>
    public partial class DrawingFunctionOptionControl : UserControl
    {
        /// <summary>
        /// Placeholder 0 takes the product id and placeholder 1 takes the function id.
        /// </summary>
        private const string WebHelpUrl = "https://commandhelp.vendor.example/{0}/{1}";
        private IDrawingFunction _drawingFunction;

        public DrawingFunctionOptionControl()
        {
            InitializeComponent();
            BrowserControl.NavigationCompleted += BrowserControl_NavigationCompleted;
        }

        public IDrawingFunction DrawingFunction
        {
            get { return _drawingFunction; }
            set
            {
                // Assigning the same function again does nothing, so the page is not reloaded.
                if (value != _drawingFunction)
                {
                    _drawingFunction = value;
                    SetBrowserIsVisible(true);
                    ContentControl.Content = _drawingFunction?.Options;
                    // A null function clears the content and sets an empty address.
                    BrowserControl.Address = _drawingFunction != null
                        ? string.Format(WebHelpUrl, Installations.GetDefaultInstance(true).ProductId,
                            _drawingFunction.Id)
                        : string.Empty;
                }
            }
        }

        private void BrowserControl_NavigationCompleted(object sender, NavigationCompletedEventArgs e)
        {
            SetBrowserIsVisible(e.IsSuccess);
        }

        private void SetBrowserIsVisible(bool isVisible)
        {
            BrowserBorder.Visibility = isVisible ? Visibility.Visible : Visibility.Collapsed;
        }
    }
}
