using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.Wpf;
using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Threading;
using System.Threading.Tasks;
using Talrovel.Common.BrowserControl.Models;

namespace Talrovel.Common.BrowserControl
{
    /// <summary>
    /// Interaction logic for BrowserControl.xaml
    /// </summary>
    internal partial class BrowserControl : UserControl, IDisposable, INotifyPropertyChanged, System.Windows.Markup.IComponentConnector
    {
        #region Events
        /// <inheritdoc cref="CoreWebView2Environment.CreateAsync(string, string, CoreWebView2EnvironmentOptions)"/>
        public event EventHandler<BrowserInitializedEventArgs>? BrowserInitialized;

        /// <summary>
        /// Raised when the CoreWebView2 has a navigation completed event.
        /// </summary>
        public event EventHandler<NavigationCompletedEventArgs> NavigationCompleted;

        /// <summary>
        /// Raised when the CoreWebView2 has received a web message.
        /// </summary>
        public event EventHandler<WebMessageReceivedEventArgs>? WebMessageReceived;
        #endregion

        #region Properties
        /// <summary>
        /// Gets the Source property of embedded browser.
        /// Indicates the source of the document currently loaded by the browser in a form of URI object.
        /// </summary>
        /// <value>URI of the page currently loaded by the browser.</value>
        public Uri? BrowserSource => _webView2?.Source;
        #endregion

        #region Constructors
        /// <summary>
        /// Default constructor
        /// </summary>
        public BrowserControl()
        {
            _virtualHosts = new Dictionary<string, string>();
            _dispatcher = Dispatcher.CurrentDispatcher;
            Initialized += BrowserControl_InitializedAsync;
            Loaded += BrowserControl_Loaded;
            Unloaded += BrowserControl_Unloaded;
            InitializeComponent();

            _dispatcher.ShutdownStarted += OnShutdown;
        }
        #endregion

        #region DependencyProperties Addresss
        /// <summary>
        /// Gets or sets Address (URL) of web page to be loaded in the browser control.
        /// Dependency Property
        /// </summary>
        public string? Address
        {
            get { return (string?)GetValue(AddressProperty); }
            set { SetValue(AddressProperty, value); }
        }
        #endregion

        #region DependencyProperties HtmlText
        /// <summary>
        /// Gets or sets HtmlText - the HTML text to be loaded in the browser control. 
        /// If Address (Url) is specified then HtmlText is set to null.
        /// Dependency Property
        /// </summary>
        public string? HtmlText
        {
            get { return (string?)GetValue(HtmlTextProperty); }
            set { SetValue(HtmlTextProperty, value); }
        }
        #endregion

        #region DependencyPropery IsContextMenuEnabled
        /// <summary>
        /// Gets or sets IsContextMenuEnabled determining if browser panel
        /// can display its default context menu. 
        /// Dependency Property
        /// </summary>
        public bool IsContextMenuEnabled
        {
            get { return (bool)GetValue(IsContextMenuEnabledProperty); }
            set { SetValue(IsContextMenuEnabledProperty, value); }
        }
        #endregion

        #region DependencyProperty IsUrlBoxVisible
        /// <summary>
        /// Gets or sets IsUrlBoxVisible - determines if browser is directly sourced from URL 
        /// and URL box is visible.
        /// Dependency Property
        /// </summary>
        /// <remarks>
        /// Note: this property is deprecated in the context of the use of WebView2 implementation.
        /// </remarks>
        public bool IsUrlBoxVisible
        {
            get { return (bool)GetValue(IsUrlBoxVisibleProperty); }
            set { SetValue(IsUrlBoxVisibleProperty, value); }
        }
        #endregion

        #region DependencyProperty OpenExternalsInDefaultBrowser
        /// <summary>
        /// Gets or sets a value indicating whether external links should be opened in the default web browser.
        /// Dependency Property
        /// </summary>
        public bool OpenExternalsInDefaultBrowser
        {
            get { return (bool)GetValue(OpenExternalsInDefaultBrowserProperty); }
            set { SetValue(OpenExternalsInDefaultBrowserProperty, value); }
        }
        #endregion

        #region DependencyProperty AreDevToolsEnabled
        /// <summary>
        /// Gets or sets AreDevToolsEnabled - determines if browser panel
        /// can display its context menu with developer tools option (F12). 
        /// Dependency Property
        /// </summary>
        public bool AreDevToolsEnabled
        {
            get { return (bool)GetValue(AreDevToolsEnabledProperty); }
            set { SetValue(AreDevToolsEnabledProperty, value); }
        }
        #endregion

        #region DependencyProperty IsBuiltInErrorPageEnabled
        /// <summary>
        /// Gets or sets IsBuiltInErrorPageEnabled - determines if browser panel
        /// can display its built in error page. 
        /// Dependency Property
        /// </summary>
        public bool IsBuiltInErrorPageEnabled
        {
            get { return (bool)GetValue(IsBuiltInErrorPageEnabledProperty); }
            set { SetValue(IsBuiltInErrorPageEnabledProperty, value); }
        }
        #endregion

        #region Internal methods
        private static void OnAddressChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            BrowserControl browser = (BrowserControl)d;
            if (browser.Address != null && browser.HtmlText != null)
            {
                browser.HtmlText = null;
            }
            browser.Refresh();
        }

        private static void OnHtmlTextChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            BrowserControl browser = (BrowserControl)d;

            if (browser.Address != null && browser.HtmlText != null)
            {
                browser.Address = null;
            }

            browser.Refresh();
        }

        private static void OnIsContextMenuEnabledChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is BrowserControl browser)
            {
                browser.Refresh();
            }
        }

        /// <summary>
        /// BrowserControl.Initialize
        /// </summary>
        private async void BrowserControl_InitializedAsync(object? sender, EventArgs e)
        {
            await InitAsync(false);
        }

        /// <summary>
        /// BrowserControl.Loaded
        /// </summary>
        private void BrowserControl_Loaded(object? sender, RoutedEventArgs e)
        {
            _dispatcher.ShutdownStarted -= OnShutdown;
            _dispatcher.ShutdownStarted += OnShutdown;
        }

        /// <summary>
        /// BrowserControl.Unloaded
        /// </summary>
        private void BrowserControl_Unloaded(object? sender, RoutedEventArgs e)
        {
            _dispatcher.ShutdownStarted -= OnShutdown;
        }

        private async Task<bool> InitAsync(bool isRecreationAfterProcessFailed)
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
                RaiseBrowserInitialized(isRecreationAfterProcessFailed);
                Refresh();
            }

            finally
            {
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
                    BrowserInitialized?.Invoke(_webView2, new BrowserInitializedEventArgs(isRecreationAfterProcessFailed));
                }
            }
            catch (Exception exception)
            {
                Trace.WriteLine($"*** BrowserControl.RaiseBrowserInitialized: {exception.Message}");
            }
        }


        /// <summary>
        /// Browser initialization function
        /// </summary>
        private async Task<WebView2?> InitBrowserAsync()
        {
            WebView2 webView2;
            try
            {
                webView2 = new WebView2
                {
                    Visibility = Visibility.Collapsed,
                };

                BrowserPanel.Content = webView2;
                var environment = await CreateBrowserEnvironmentAsync();
                
                await webView2.EnsureCoreWebView2Async(environment);
                webView2.CoreWebView2.Settings.AreDefaultContextMenusEnabled = IsContextMenuEnabled;
                webView2.CoreWebView2.Settings.IsBuiltInErrorPageEnabled = IsBuiltInErrorPageEnabled;
                webView2.CoreWebView2.Settings.AreDevToolsEnabled = AreDevToolsEnabled;
                webView2.CoreWebView2.ProcessFailed += CoreWebView2_ProcessFailedAsync;
                webView2.CoreWebView2.NewWindowRequested += OnNewWindowRequested;
                webView2.CoreWebView2.WebMessageReceived += OnWebMessageReceived;
                webView2.NavigationCompleted += WebView_NavigationCompleted;

                return webView2;
            }
            catch (Exception exception)
            {
                Trace.WriteLine($"*** BrowserControl.InitBrowserAsync: {exception.Message}");
                return null;
            }
        }

        private void OnWebMessageReceived(object? sender, CoreWebView2WebMessageReceivedEventArgs e)
        {
            try
            {
                WebMessageReceivedEventArgs ea = new WebMessageReceivedEventArgs(e.Source, e.WebMessageAsJson, e.TryGetWebMessageAsString );
                WebMessageReceived?.Invoke(sender, ea);
            }
            catch (Exception exception)
            {
                Trace.WriteLine($"*** BrowserControl.OnWebMessageReceived: {exception.Message}");
            }
        }

        private async void CoreWebView2_ProcessFailedAsync(object? sender, CoreWebView2ProcessFailedEventArgs e)
        {
            Trace.WriteLine($"*** BrowserControl.{nameof(CoreWebView2_ProcessFailedAsync)}: {e.ProcessFailedKind}");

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
            catch (Exception exception)
            {
                Trace.WriteLine($"*** BrowserControl.CoreWebView2_ProcessFailedAsync: Cannot dispose browser: {exception.Message}");
            }

            _webView2 = null;

        	BrowserPanel.Content = null;
            _isInitialized = false;
            _isWebView2Visible = false;

            await InitAsync(true);
        }

        private Task<CoreWebView2Environment> CreateBrowserEnvironmentAsync()
        {
            var options = new CoreWebView2EnvironmentOptions(
                null,
                null,
                null,
                false,
                null);

            return CoreWebView2Environment.CreateAsync(null, GetBrowserCacheFolder(), options);
        }

        private static string GetBrowserCacheFolder()
        {
            var folder = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            return Path.Combine(folder, "Talrovel", "BrowserControl", BrowserCacheSubFolder);
        }

        private void WebView_NavigationCompleted(object? sender, CoreWebView2NavigationCompletedEventArgs e)
        {
            try
            {
                if (!_isWebView2Visible)
                {
                    _isWebView2Visible = true;
                    var webView = (WebView2)sender;
                    webView.Visibility = Visibility.Visible;
                }
                
                OnPropertyChanged(nameof(BrowserSource));
                NavigationCompleted?.Invoke(sender, NavigationCompletedEventArgs.FromCoreWebView2NavigationCompletedEventArgs(e));
            }
            catch (Exception exception)
            {
                Trace.WriteLine($"*** BrowserControl.WebView_NavigationCompleted: {exception.Message}");
            }
        }

        private void OnNewWindowRequested(object? sender, CoreWebView2NewWindowRequestedEventArgs e)
        {
            try
            {
                if (!OpenExternalsInDefaultBrowser)
                {
                    return;
                }

                e.Handled = true;
                if (Uri.TryCreate(e.Uri, UriKind.Absolute, out Uri? uri)
                    && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps))
                {
                    Process.Start(new ProcessStartInfo(uri.AbsoluteUri) { UseShellExecute = true });
                }
            }
            catch (Exception exception)
            {
                Trace.WriteLine($"*** BrowserControl.OnNewWindowRequested: {exception.Message}");
            }
        }

        private void Refresh()
        {
            if (!_isInitialized)
            {
                return;
            }

            if (_dispatcher != Dispatcher.CurrentDispatcher)
            {
                _dispatcher.Invoke(RefreshHelper);
                return;
            }

            RefreshHelper();
        }

        private void RefreshHelper()
        { 
            try
            {
                if (_webView2 == null)
                {
                    return;
                }

                _webView2.CoreWebView2.Settings.AreDefaultContextMenusEnabled = IsContextMenuEnabled;

                foreach (var vhost in _virtualHosts)
                {
                     _webView2?.CoreWebView2.SetVirtualHostNameToFolderMapping(vhost.Key, vhost.Value, CoreWebView2HostResourceAccessKind.Allow);
                }

                if (!string.IsNullOrEmpty(HtmlText))
                {
                    _webView2?.NavigateToString(HtmlText);
                }
                else if(!string.IsNullOrEmpty(Address))
                {
                    _webView2?.CoreWebView2.Navigate(Address);
                }
            }
            catch (Exception exception)
            {
                Trace.WriteLine($"*** BrowserControl.RefreshHelper: {exception.Message}");
            }
        }

        #endregion

        #region Public methods
        /// <summary>
        /// Gets or sets BrowserCacheSubFolder property.
        /// All users of cached browser must have its dedicated BrowserCacheSubFolder.
        /// </summary>
        public static string BrowserCacheSubFolder { get; set; }

        /// <summary>
        /// Clears data cached by the browser.
        /// </summary>
        public static void ClearUserData()
        {
            ClearBrowserCache();
        }

        /// <summary>
        /// Reloads browser with empty html to clear presentation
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

        /// <summary>
        /// Registers a virtual host name to map to the specified local or network folder.
        /// </summary>
        /// <see cref="CoreWebView2.SetVirtualHostNameToFolderMapping(string, string, CoreWebView2HostResourceAccessKind)"/>
        public void SetVirtualHostNameToFolderMapping(string hostName, string folderPath)
        {
            _virtualHosts[hostName] = folderPath;
            Refresh();
        }

        private void OnShutdown(object? sender, EventArgs e)
        {
            this.Dispose();
        }

        public void Dispose()
        {
            if (_isInitialized)
            {
                _webView2?.Dispose();
                _webView2 = null;
                BrowserPanel.Content = null;
            }
        }
        #endregion

        #region PropertyChanged

        /// <summary>
        /// Implements INotifyPropertyChanged.PropertyChanged event
        /// </summary>
        public event PropertyChangedEventHandler? PropertyChanged;

        /// <summary>
        /// Raises the PropertyChanged event
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string? propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion

        private static void ClearBrowserCache()
        {
            var folderPath = GetBrowserCacheFolder();
            var folder = new DirectoryInfo(folderPath);

            if (folder.Exists)
            {
                FileInfo[] subFiles = folder.GetFiles();
                foreach (FileInfo file in subFiles)
                {
                    try { file.Delete(); }
                    catch (Exception) { }
                }

                DirectoryInfo[] subDirectories = folder.GetDirectories();
                foreach (DirectoryInfo dir in subDirectories)
                {
                    try { dir.Delete(true); }
                    catch (Exception) { }
                }
            }
        }

        public void PostWebMessageAsJson(string webMessageAsJson)
        {
            _webView2?.CoreWebView2?.PostWebMessageAsJson(webMessageAsJson);
        }

        public void PostWebMessageAsString(string webMessageAsString)
        {
            _webView2?.CoreWebView2?.PostWebMessageAsString(webMessageAsString);
        }

        /// <summary>
        /// InitializeComponent
        /// </summary>
        [GeneratedCodeAttribute("PresentationBuildTasks", "8.0.6.0")]
        [DebuggerNonUserCode()]
        public void InitializeComponent()
        {
            if (_contentLoaded)
            {
                return;
            }
            _contentLoaded = true;
            System.Uri resourceLocater = new System.Uri("/Talrovel.Revit.Ralmeria;component/Talrovel.Common.BrowserControl/browsercontrol.xaml", System.UriKind.Relative);
                       
            System.Windows.Application.LoadComponent(this, resourceLocater);
        }

        [GeneratedCodeAttribute("PresentationBuildTasks", "8.0.6.0")]
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        [DebuggerNonUserCode()]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target)
        {
           switch (connectionId)
           {
           case 1:
            BrowserCtrl = ((BrowserControl)(target));
            return;
           case 2:
            BrowserPanel = ((System.Windows.Controls.ContentControl)(target));
            return;
           }
           this._contentLoaded = true;
        }
    }
}
