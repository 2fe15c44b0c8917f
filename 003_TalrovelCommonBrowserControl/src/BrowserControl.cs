/*
 * Hosts a WebView2 browser inside a WPF user control and drives it from dependency properties.
 * When WPF raises Initialized, InitAsync creates a hidden WebView2 whose user data lives in a
 * cache folder under local application data, copies settings into it and hooks its events, and the
 * first completed navigation makes it visible. Changes to Address, HtmlText or
 * IsContextMenuEnabled, and new virtual host mappings, all go through Refresh, which does nothing
 * until a browser exists and marshals to the creating thread. A browser process failure tears the
 * browser down and builds a new one the same way. Web messages pass both ways, and dispatcher
 * shutdown disposes the browser.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.Wpf;
using Talrovel.Common.BrowserControl.Models;

namespace Talrovel.Common.BrowserControl
{
   /// <summary>
   /// Interaction logic for BrowserControl.xaml
   /// </summary>
   public partial class BrowserControl : UserControl, IDisposable, INotifyPropertyChanged
   {
      /// <summary>
      /// Current browser; null before creation, after a failed creation, after Dispose, and between
      /// teardown and re-creation after a process failure.
      /// </summary>
      private WebView2? _webView2;
      /// <summary>
      /// Becomes true only once a WebView2 was actually created; Refresh checks it before touching
      /// the browser.
      /// </summary>
      private bool _isInitialized;
      /// <summary>
      /// Keeps a second InitAsync call from starting while the first is still awaiting browser
      /// creation.
      /// </summary>
      private bool _isInitializing;
      /// <summary>
      /// Dispatcher of the thread that built the control; Refresh marshals onto it, and its
      /// ShutdownStarted event triggers Dispose.
      /// </summary>
      private readonly Dispatcher _dispatcher;
      /// <summary>
      /// Set by the first completed navigation so the browser is made visible only once; reset when
      /// the browser is rebuilt after a process failure.
      /// </summary>
      private bool _isWebView2Visible;
      /// <summary>
      /// Static, so it is shared by every instance and read each time an environment is created or
      /// the cache is cleared; changing it affects only browsers created afterwards.
      /// </summary>
      public static string BrowserCacheSubFolder { get; set; } = "DefaultCache";

      /// <summary>
      /// Address and HtmlText exclude each other: each change handler nulls the other when both are
      /// set, then refreshes.
      /// </summary>
      public static readonly DependencyProperty AddressProperty =
         DependencyProperty.Register("Address", typeof(string), typeof(BrowserControl),
            new PropertyMetadata(null, OnAddressChanged));

      public Uri? BrowserSource => _webView2?.Source;
      public event EventHandler<BrowserInitializedEventArgs>? BrowserInitialized;
      public event EventHandler<NavigationCompletedEventArgs>? NavigationCompleted;
      public event EventHandler<WebMessageReceivedEventArgs>? WebMessageReceived;

      public static readonly DependencyProperty HtmlTextProperty =
         DependencyProperty.Register("HtmlText", typeof(string), typeof(BrowserControl),
            new PropertyMetadata(null, OnHtmlTextChanged));

      /// <summary>
      /// Of the browser settings, only this one has a change callback; IsBuiltInErrorPageEnabled
      /// and AreDevToolsEnabled are copied once when the browser is created.
      /// </summary>
      public static readonly DependencyProperty IsContextMenuEnabledProperty =
         DependencyProperty.Register("IsContextMenuEnabled", typeof(bool), typeof(BrowserControl),
            new PropertyMetadata(true, OnIsContextMenuEnabledChanged));

      public static readonly DependencyProperty IsUrlBoxVisibleProperty =
         DependencyProperty.Register("IsUrlBoxVisible", typeof(bool), typeof(BrowserControl), new PropertyMetadata(false));

      public static readonly DependencyProperty OpenExternalsInDefaultBrowserProperty =
         DependencyProperty.Register("OpenExternalsInDefaultBrowser", typeof(bool), typeof(BrowserControl),
            new PropertyMetadata(true));

      public static readonly DependencyProperty AreDevToolsEnabledProperty =
         DependencyProperty.Register("AreDevToolsEnabled", typeof(bool), typeof(BrowserControl), new PropertyMetadata(true));

      public static readonly DependencyProperty IsBuiltInErrorPageEnabledProperty =
         DependencyProperty.Register("IsBuiltInErrorPageEnabled", typeof(bool), typeof(BrowserControl),
            new PropertyMetadata(true));

      /// <summary>
      /// Host name to folder mappings, kept so that every refresh can apply them again, including
      /// on a browser rebuilt after a process failure; setting the same host twice keeps only the
      /// last folder.
      /// </summary>
      private readonly Dictionary<string, string> _virtualHosts = new Dictionary<string, string>();

      /// <summary>
      /// Initializes a new instance of the <see cref="BrowserControl"/> class.
      /// </summary>
      public BrowserControl()
      {
         _dispatcher = Dispatcher.CurrentDispatcher;

         // The handlers are attached before InitializeComponent, so InitAsync runs once WPF raises
         // Initialized for this control.
         Initialized += new EventHandler(BrowserControl_InitializedAsync);
         Loaded += BrowserControl_Loaded;
         Unloaded += BrowserControl_Unloaded;

         InitializeComponent();
         // Disposes the browser on dispatcher shutdown even if the owner never calls Dispose.
         _dispatcher.ShutdownStarted += OnShutdown;
      }

      /// <summary>
      /// Gets or sets the address that this <see cref="BrowserControl"/> will display.
      /// </summary>
      public string Address
      {
         get => (string) GetValue(AddressProperty);
         set => SetValue(AddressProperty, value);
      }

      /// <summary>
      /// Gets or sets the HTML to display in this <see cref="BrowserControl"/> using the <see cref="WebView2.NavigateToString"/> method.
      /// </summary>
      public string HtmlText
      {
         get => (string) GetValue(HtmlTextProperty);
         set => SetValue(HtmlTextProperty, value);
      }

      /// <summary>
      /// Gets or sets whether to enable or disable the default context menu for the browser.
      /// </summary>
      public bool IsContextMenuEnabled
      {
         get => (bool) GetValue(IsContextMenuEnabledProperty);
         set => SetValue(IsContextMenuEnabledProperty, value);
      }

      /// <summary>
      /// Gets or sets whether to show the URL box in the "window" title.
      /// </summary>
      public bool IsUrlBoxVisible
      {
         get => (bool) GetValue(IsUrlBoxVisibleProperty);
         set => SetValue(IsUrlBoxVisibleProperty, value);
      }

      /// <summary>
      /// Gets or sets whether to open external links in the user's default
      /// browser when links are clicked.
      /// </summary>
      public bool OpenExternalsInDefaultBrowser
      {
         get => (bool) GetValue(OpenExternalsInDefaultBrowserProperty);
         set => SetValue(OpenExternalsInDefaultBrowserProperty, value);
      }

      /// <summary>
      /// Gets or sets whether the user is able to use the context menu or keyboard shortcuts
      /// to open the DevTools window.
      /// </summary>
      public bool AreDevToolsEnabled
      {
         get => (bool) GetValue(AreDevToolsEnabledProperty);
         set => SetValue(AreDevToolsEnabledProperty, value);
      }

      /// <summary>
      /// Gets or sets whether to use the builtin error page for navigation
      /// errors like 'server not found' or subresources like the favicon.
      /// </summary>
      public bool IsBuiltInErrorPageEnabled
      {
         get => (bool) GetValue(IsBuiltInErrorPageEnabledProperty);
         set => SetValue(IsBuiltInErrorPageEnabledProperty, value);
      }

      /// <summary>
      /// Whenever the Address property is changed, set the
      /// HtmlText property to null.
      /// </summary>
      /// <param name="d"></param>
      /// <param name="e"></param>
      private static void OnAddressChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
      {
         var browser = (BrowserControl) d;

         // Example: with HtmlText set, setting Address clears HtmlText, whose handler finds
         // Address alone and just refreshes to the URL; this handler then refreshes again, so the
         // URL is navigated twice.
         if (browser.Address != null && browser.HtmlText != null)
         {
            browser.HtmlText = null;
         }
         // Runs even when Address became null; with HtmlText also empty, RefreshHelper navigates
         // nowhere and the current page stays.
         browser.Refresh();
      }

      /// <summary>
      /// Whenever the HtmlText property is changed, set
      /// the Address property to null.
      /// </summary>
      /// <param name="d"></param>
      /// <param name="e"></param>
      private static void OnHtmlTextChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
      {
         var browser = (BrowserControl) d;
         if (browser.Address != null && browser.HtmlText != null)
         {
            browser.Address = null;
         }
         browser.Refresh();
      }

      /// <summary>
      /// When the IsContextMenuEnabled property is changed,
      /// refresh the browser.
      /// </summary>
      /// <param name="d"></param>
      /// <param name="e"></param>
      private static void OnIsContextMenuEnabledChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
      {
         if (d is BrowserControl ctrl)
         {
            ctrl.Refresh();
         }
      }

      #region Eventhandler

      private async void BrowserControl_InitializedAsync(object? sender, EventArgs e)
      {
         await InitAsync();
      }

      private void BrowserControl_Loaded(object sender, RoutedEventArgs e)
      {
      }

      private void BrowserControl_Unloaded(object sender, RoutedEventArgs e)
      {
      }

      #endregion

      #region Init

      /// <summary>
      /// Returns false only when creation is already running or done, and true otherwise even if
      /// creation failed. _isInitialized is set before Refresh because Refresh returns early
      /// without it; that first Refresh applies whatever Address, HtmlText and mappings were set
      /// before the browser existed.
      /// </summary>
      private async Task<bool> InitAsync(bool isRecreationAfterProcessFailed = false)
      {
         if (_isInitializing || _isInitialized)
         {
            return false;
         }

         try
         {
            _isInitializing = true;

            if (_webView2 == null)
            {
               _webView2 = await InitBrowserAsync();
            }

            _isInitialized = _webView2 != null;

            // Raises nothing when creation failed, since RaiseBrowserInitialized checks for a
            // browser.
            RaiseBrowserInitialized(isRecreationAfterProcessFailed);
            Refresh();
         }
         finally
         {
            // Cleared in finally so that an exception from an event subscriber or the refresh
            // cannot leave later calls blocked.
            _isInitializing = false;
         }
         return true;
      }

      private void RaiseBrowserInitialized(bool isRecreationAfterProcessFailed)
      {
         try
         {
            if (_webView2 != null)
            {
               // The sender is the WebView2, not this control; exceptions thrown by subscribers
               // are logged and swallowed.
               BrowserInitialized?.Invoke(_webView2, new BrowserInitializedEventArgs(isRecreationAfterProcessFailed));
            }
         }
         catch (Exception ex)
         {
            Trace.WriteLine("*** BrowserControl.RaiseBrowserInitialized: " + ex.Message);
         }
      }
      #endregion

      #region Browser

      /// <summary>
      /// Initializes the browser control.
      /// </summary>
      private async Task<WebView2?> InitBrowserAsync()
      {
         try
         {
            // Starts hidden so nothing shows until the first navigation completes; it is placed in
            // BrowserPanel before its core is created.
            WebView2 browser = new WebView2
            {
               Visibility = Visibility.Hidden
            };

            BrowserPanel.Content = browser;

            // Any failure while creating the environment or core, or applying settings, is logged
            // and ends in a null result.
            CoreWebView2Environment environment = await CreateBrowserEnvironmentAsync();
            await browser.EnsureCoreWebView2Async(environment);

            browser.CoreWebView2.Settings.AreDefaultContextMenusEnabled = IsContextMenuEnabled;
            browser.CoreWebView2.Settings.IsBuiltInErrorPageEnabled = IsBuiltInErrorPageEnabled;
            browser.CoreWebView2.Settings.AreDevToolsEnabled = AreDevToolsEnabled;

            // These four subscriptions are undone one by one in the process-failure handler before
            // the browser is disposed.
            browser.CoreWebView2.ProcessFailed += CoreWebView2_ProcessFailedAsync;
            browser.CoreWebView2.NewWindowRequested += OnNewWindowRequested;
            browser.CoreWebView2.WebMessageReceived += OnWebMessageReceived;
            browser.NavigationCompleted += WebView_NavigationCompleted;

            return browser;
         }
         catch (Exception ex)
         {
            Trace.WriteLine("*** BrowserControl.InitBrowserAsync: " + ex.Message);
         }

         return null;
      }

      private void OnWebMessageReceived(object? sender, CoreWebView2WebMessageReceivedEventArgs e)
      {
         try
         {
            // The string form is read only when a subscriber calls the delegate, not for every
            // message.
            WebMessageReceivedEventArgs args = new WebMessageReceivedEventArgs(
               e.Source,
               e.WebMessageAsJson,
               () => e.TryGetWebMessageAsString());

            WebMessageReceived?.Invoke(sender, args);
         }
         catch (Exception ex)
         {
            Trace.WriteLine($"*** {nameof(BrowserControl)}.{nameof(OnWebMessageReceived)}: {ex.Message}");
         }
      }

      private async void CoreWebView2_ProcessFailedAsync(object? sender, CoreWebView2ProcessFailedEventArgs e)
      {
         // Detaches all handlers, disposes and drops the browser, then resets both flags: without
         // resetting _isInitialized, InitAsync would return at once, and without resetting
         // _isWebView2Visible the new browser would stay hidden. InitAsync's Refresh then reloads
         // the current content and mappings.
         Trace.WriteLine($"*** {nameof(BrowserControl)}.{nameof(CoreWebView2_ProcessFailedAsync)}: {e.ProcessFailedKind}");
         try
         {
            if (_webView2 != null)
            {
               _webView2.NavigationCompleted -= WebView_NavigationCompleted;
               if (_webView2.CoreWebView2 != null)
               {
                  _webView2.CoreWebView2.ProcessFailed -= CoreWebView2_ProcessFailedAsync;
                  _webView2.CoreWebView2.NewWindowRequested -= OnNewWindowRequested;
                  _webView2.CoreWebView2.WebMessageReceived -= OnWebMessageReceived;
               }
               _webView2.Dispose();
            }
         }
         catch (Exception ex)
         {
            Trace.WriteLine("*** BrowserControl.CoreWebView2_ProcessFailedAsync: Cannot dispose browser: " + ex.Message);
         }

         _webView2 = null;
         BrowserPanel.Content = null;
         _isInitialized = false;
         _isWebView2Visible = false;

         await InitAsync(true);
      }

      private Task<CoreWebView2Environment> CreateBrowserEnvironmentAsync()
      {
         // No extra browser arguments, language or target runtime version, and single sign-on with
         // the OS primary account turned off.
         CoreWebView2EnvironmentOptions oOptions = new CoreWebView2EnvironmentOptions(
            null, null, null, false);

         // A null executable folder uses the installed WebView2 runtime; the user data folder
         // selects the cache.
         return CoreWebView2Environment.CreateAsync(null, GetBrowserCacheFolder(), oOptions);
      }

      private static string GetBrowserCacheFolder()
      {
         var appData = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
         // Example: with BrowserCacheSubFolder "DefaultCache" the path ends in
         // BrowserControl\DefaultCache below the local application data folder.
         return Path.Combine(appData, "Talrovel", "BrowserControl", BrowserCacheSubFolder);
      }

      private void WebView_NavigationCompleted(object? sender, CoreWebView2NavigationCompletedEventArgs e)
      {
         try
         {
            if (!_isWebView2Visible)
            {
               _isWebView2Visible = true;
               var browser = (WebView2) sender!;
               browser.Visibility = Visibility.Visible;
            }
            // BrowserSource is computed from the browser on each read, so its change is announced
            // after every navigation, successful or not.
            OnPropertyChanged(nameof(BrowserSource));

            NavigationCompleted?.Invoke(
               sender,
               NavigationCompletedEventArgs.FromCoreWebView2NavigationCompletedEventArgs(e));
         }
         catch (Exception ex)
         {
            Trace.WriteLine("*** BrowserControl.WebView_NavigationCompleted: " + ex.Message);
         }
      }

      /// <summary>
      /// Opens http and https links that request a new window in the default browser.
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void OnNewWindowRequested(object? sender, CoreWebView2NewWindowRequestedEventArgs e)
      {
         try
         {
            // When disabled, the request is left unhandled and WebView2 deals with it by its
            // default behavior.
            if (!OpenExternalsInDefaultBrowser)
            {
               return;
            }

            // Handled is set before the scheme check, so a relative URI, a bad URI or any scheme
            // other than http and https opens nothing at all and is only logged.
            e.Handled = true;
            if (Uri.TryCreate(e.Uri, UriKind.Absolute, out Uri? uri)
                && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps))
            {
               Process.Start(uri.AbsoluteUri);
            }
            else
            {
               Trace.WriteLine("*** BrowserControl.OnNewWindowRequested: Unsupported URI: " + e.Uri);
            }
         }
         catch (Exception ex)
         {
            Trace.WriteLine("*** BrowserControl.OnNewWindowRequested: " + ex.Message);
         }
      }

      #endregion

      #region Refresh

      /// <summary>
      /// Refreshes the browser. NOTE: This method is thread-safe (internal dispatch).
      /// </summary>
      private void Refresh()
      {
         // Before initialization, property changes are only stored; InitAsync's own Refresh
         // applies them later.
         if (!_isInitialized)
         {
            return;
         }

         // Invoke is synchronous, so a caller on another thread waits until the refresh has run.
         if (_dispatcher != Dispatcher.CurrentDispatcher)
         {
            _dispatcher.Invoke(new Action(RefreshHelper));
         }
         else
         {
            RefreshHelper();
         }
      }

      private void RefreshHelper()
      {
         try
         {
            if (_webView2 == null)
            {
               return;
            }

            // Only the context menu setting is applied again here; the other settings keep their
            // values from creation.
            _webView2.CoreWebView2.Settings.AreDefaultContextMenusEnabled = IsContextMenuEnabled;

            foreach (KeyValuePair<string, string> o in _virtualHosts)
            {
               _webView2?.CoreWebView2.SetVirtualHostNameToFolderMapping(o.Key, o.Value,
                  CoreWebView2HostResourceAccessKind.Allow);
            }

            // HtmlText wins if both are set. Every refresh navigates again even if nothing
            // changed, so for example adding a virtual host mapping reloads the current page.
            if (!string.IsNullOrEmpty(HtmlText))
            {
               _webView2?.NavigateToString(HtmlText);
            }
            else if (!string.IsNullOrEmpty(Address))
            {
               _webView2?.CoreWebView2.Navigate(Address);
            }
         }
         catch (Exception ex)
         {
            Trace.WriteLine("*** BrowserControl.RefreshHelper: " + ex.Message);
         }
      }
      #endregion

      #region Public methods

      /// <summary>
      /// Clears the browser cache so that any new content can be loaded.
      /// </summary>
      public static void ClearUserData()
      {
         ClearBrowserCache();
      }

      /// <summary>
      /// Clearing both properties makes the refreshes navigate nowhere, so the blank document is
      /// loaded explicitly to replace the current page; before initialization only the properties
      /// are cleared.
      /// </summary>
      public void Clear()
      {
         Address = null;
         HtmlText = null;
         Refresh();
         if (_isInitialized)
         {
            _webView2?.NavigateToString("<html></html>");
         }
      }

      public void SetVirtualHostNameToFolderMapping(string hostName, string folderPath)
      {
         // Before initialization the mapping is only stored and applied by the first refresh;
         // afterwards it is applied at once and the current content reloads.
         _virtualHosts[hostName] = folderPath;
         Refresh();
      }

      #endregion

      #region Disposable

      /// <summary>
      /// Called when the dispatcher receives a shutdown signal.
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void OnShutdown(object? sender, EventArgs e)
      {
         Dispose();
      }

      /// <summary>
      /// Only an initialized control has a browser to dispose; a second call finds _webView2 null
      /// and does nothing more, and a later Refresh returns early for the same reason.
      /// </summary>
      public void Dispose()
      {
         _dispatcher.ShutdownStarted -= OnShutdown;
         if (_isInitialized)
         {
            _webView2?.Dispose();
            _webView2 = null;
            BrowserPanel.Content = null;
         }
      }
      #endregion

      #region INotifyPropertyChanged

      public event PropertyChangedEventHandler? PropertyChanged;

      /// <summary>
      /// Raised for BrowserSource after each completed navigation.
      /// </summary>
      protected virtual void OnPropertyChanged([CallerMemberName] string? propertyName = null)
      {
         PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
      }
      #endregion

      #region Tools

      /// <summary>
      /// Deletes the cache folder's contents but keeps the folder itself; any file or subfolder
      /// that fails to delete is skipped without notice.
      /// </summary>
      private static void ClearBrowserCache()
      {
         string cacheFolder = GetBrowserCacheFolder();
         var dir = new DirectoryInfo(cacheFolder);
         if (dir.Exists)
         {
            foreach (FileInfo file in dir.GetFiles())
            {
               try
               {
                  file.Delete();
               }
               catch (Exception)
               {
               }
            }
            foreach (DirectoryInfo subDirectory in dir.GetDirectories())
            {
               try
               {
                  subDirectory.Delete(true);
               }
               catch (Exception)
               {
               }
            }
         }
      }

      #endregion

      /// <summary>
      /// Does nothing until the browser and its core exist.
      /// </summary>
      public void PostWebMessageAsJson(string webMessageAsJson)
      {
         _webView2?.CoreWebView2?.PostWebMessageAsJson(webMessageAsJson);
      }

      public void PostWebMessageAsString(string webMessageAsString)
      {
         _webView2?.CoreWebView2?.PostWebMessageAsString(webMessageAsString);
      }
   }
}
