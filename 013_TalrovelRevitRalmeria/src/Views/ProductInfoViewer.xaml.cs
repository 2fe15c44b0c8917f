/*
 * Shows product information for the most recently selected Revit element in a browser control
 * inside a page. The Revit-aware constructor registers the page under ViewId and subscribes to
 * selection changes, visibility changes, settings changes and Loaded. Each of these events leads
 * to RefreshView or InitBrowserControl. Hiding the page disposes the browser and empties the grid.
 * Showing it again builds a new browser and refreshes it. RefreshView shows either a fixed HTML
 * message or a product URL built by TryGetUrl.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Talrovel.Common.BrowserControl;
using Talrovel.Revit.Ralmeria.Extensions;
using Talrovel.Revit.Ralmeria.RevitApiAbstractions;

namespace Talrovel.Revit.Ralmeria.Views
{
    public partial class ProductInfoViewer : Page
    {
        /// <summary>
        /// Fixed id that CreateView and ShowView receive, so both refer to the same view.
        /// </summary>
        public const string ViewId = "{6C4017AC-0E0A-48D3-B125-805341EDB930}";
        private BrowserControl _browserControl;

        public ProductInfoViewer(UIControlledApplication application)
        {
            RevitApiAbstraction.CreateView(application, this, ViewId, Properties.Resources.ProductInfoLabel);

            InitializeComponent();

            SelectionChangedWatcher.Instance.SelectionChanged += SelectionChangedWatcherOnSelectionChanged;
            IsVisibleChanged += IsVisibleChangedEventHandler;
            Properties.Settings.Default.PropertyChanged += Settings_PropertyChanged;
            Loaded += ProductInfoViewer_Loaded;
        }

        /// <summary>
        /// Only builds the XAML and subscribes to no events, so this instance never refreshes on
        /// its own.
        /// </summary>
        public ProductInfoViewer()
        {
            InitializeComponent();
        }

        public void Show(UIApplication application)
        {
            RevitApiAbstraction.ShowView(application, ViewId);
        }

        private void ProductInfoViewer_Loaded(object sender, RoutedEventArgs e)
        {
            InitBrowserControl();
        }

        private void InitBrowserControl()
        {
            // This branch runs only while the browser declared in XAML is still in the grid, which
            // is no longer true once hiding has cleared the grid.
            if (Grid.Children.Contains(RalmeriaBrowserControl))
            {
                RalmeriaBrowserControl.HtmlText = ErzeugeHtmlText(Properties.Resources.Html_NoArticleSelected);
                RalmeriaBrowserControl.Visibility = Visibility.Visible;
                _browserControl = RalmeriaBrowserControl;
            }
        }

        protected void IsVisibleChangedEventHandler(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Becoming visible after a hide finds the grid empty, so a fresh browser is created,
            // added and filled for the current selection.
            if ((bool) e.NewValue == true)
            {
                if (!Grid.Children.Contains(RalmeriaBrowserControl))
                {
                    _browserControl = new BrowserControl
                    {
                        Background = Brushes.White,
                        HtmlText = ErzeugeHtmlText(Properties.Resources.Html_NoArticleSelected)
                    };

                    Grid.Children.Add(_browserControl);
                    RefreshView();
                }
            }
            else
            {
                // Ganzes BrowserControl wegschmeißen
                if (_browserControl != null)
                {
                    // Clear also removes the XAML-declared browser, so the next show takes the
                    // creation branch.
                    _browserControl.Dispose();
                    _browserControl = null;
                    Grid.Children.Clear();
                }
            }
        }

        // HTML von Tag erzeugen. Kann nicht im *.xaml im Html-Tag hinterlegt werden, da es sonst nicht mehr funktioniert, 
        // wenn der BrowserControl nachträglich eingehängt wird.
        private string ErzeugeHtmlText(string htmlText)
        {
            return
                $@"<!doctype html>
<html lang='de'>
<head></head>
<body bgcolor='#FFFFFF'>
<p>
<font face='Calibri, sans-serif'><span style='font-size:18px'>{htmlText}</span></font>
</p>
</body>
</html>
";
        }

        private void RefreshView()
        {
            // Only the last selected element is shown, and an empty selection yields null.
            Element element = SelectionChangedWatcher.Instance.SelectedElements.LastOrDefault();

            string htmlText = null;
            string url = null;

            if (element == null)
            {
                htmlText = ErzeugeHtmlText(Properties.Resources.Html_NoArticleSelected);
            }
            else
            {
                string hersteller;
                string artNr;
                bool isRalmeRiaIfc;

                if (element.TryGetProductInfo(out hersteller, out artNr, out isRalmeRiaIfc))
                {
                    // htmlText stays null on this path, so the browser below navigates to url
                    // instead of showing a message.
                    url = TryGetUrl(hersteller, artNr);
                }
                else
                {
                    htmlText = ErzeugeHtmlText(Properties.Resources.Html_MissingManufacturerOrArticleNumber);
                }
            }

            // While hidden there is no browser, so refreshes are skipped, and the next show calls
            // RefreshView itself.
            if (_browserControl != null)
            {
                if (htmlText != null)
                {
                    _browserControl.HtmlText = htmlText;
                }
                else
                {
                    _browserControl.Address = url;
                }
            }
        }

        private static string TryGetUrl(string hersteller, string articleId)
        {
            // Artikelverknüpfungen müssen kleingeschrieben werden - die Datenbank unterscheidet es nicht, aber aber sauberer so
            string manufacturer = hersteller?.ToLower();

            // Returns null when either part is blank, so no URL is built from partial data.
            if ((string.IsNullOrWhiteSpace(manufacturer)) || (string.IsNullOrWhiteSpace(articleId)))
            {
                return null;
            }

            // Each path part is escaped separately. For example, manufacturer "ACME Co" and
            // article "A/1" give ".../article/acme%20co/A%2F1/" followed by the escaped active
            // assortment id, UrlClientInfo and "&canChangeLanguage=0".
            string url = RalmeriaApplication.RalmeriaFrontend + "article/" + Uri.EscapeDataString(manufacturer) + "/" + Uri.EscapeDataString(articleId) + "/" +
                         Uri.EscapeDataString(RalmeriaApplication.ActiveAssortmentId) + RalmeriaApplication.UrlClientInfo + "&canChangeLanguage=0";

            return url;
        }

        private void SelectionChangedWatcherOnSelectionChanged(object sender, EventArgs e)
        {
            RefreshView();
        }

        /// <summary>
        /// Any settings property change triggers a refresh, whatever its name.
        /// </summary>
        private void Settings_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            RefreshView();
        }
    }
}
