/*
 * Serves as the Revit add-in entry point. It resolves the portal frontend and backend URLs from
 * user settings, with fallbacks, and at startup wires up shared services, the viewers, the ribbon
 * and an update check. OnStartup assigns the static viewer instances that OnIdling and OnShutdown
 * later dereference, so it must run before they do. The idling handler runs once, to hand the
 * UIApplication to the products viewer.
 */
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Events;
using Talrovel.ralmeria.Export.Services;
using Talrovel.Revit.Ralmeria.Commands;
using Talrovel.Revit.Ralmeria.Ribbon;
using Talrovel.Revit.Ralmeria.Services;
using Talrovel.Revit.Ralmeria.Views;
using TalrovelUpdater2;

namespace Talrovel.Revit.Ralmeria
{
    public class RalmeriaApplication : IExternalApplication
    {
        /// <summary>
        /// Kept from OnStartup so OnIdling can unsubscribe itself from the same application object.
        /// </summary>
        private UIControlledApplication _application;

        private static string DefaultFrontendUrl
        {
            get
            {
                return Properties.Settings.Default.RalmeriaHost;
            }
        }

        private static string DefaultBackendUrl
        {
            get
            {
                return Properties.Settings.Default.RalmeriaBackendUrl;
            }
        }

        /// <summary>
        /// Each read re-evaluates the settings and the current language, so a change to
        /// ActiveDataLanguage shows up in the next URL without a restart.
        /// </summary>
        public static string RalmeriaFrontend
        {
            get
            {
                return GetLanguageDependentFrontendUrl(DefaultFrontendUrl);
            }
        }

        public static string RalmeriaSearchUrl
        {
            get
            {
                return RalmeriaFrontend + "search";
            }
        }

        /// <summary>
        /// The query string is fixed and always '?cln=Revit&amp;clv=2024'; for a frontend ending in
        /// 'de/' the search URL with client info ends in 'de/search?cln=Revit&amp;clv=2024'.
        /// </summary>
        public static string UrlClientInfo
        {
            get
            {
                string version = "2024";
                string client = "Revit";
                return $"?cln={client}&clv={version}";
            }
        }

        public static string RalmeriaSearchWithClientInfo
        {
            get
            {
                return RalmeriaSearchUrl + UrlClientInfo;
            }
        }

        /// <summary>
        /// Normalises in three steps: a fallback host on empty input, then a trailing slash, then a
        /// language segment. For example, a host setting 'portal' with data language 'fr' becomes
        /// 'portal/' and then 'portal/fr/'. A host already ending in '/en/' or containing
        /// '/localhost' gets only the slash.
        /// </summary>
        public static string GetLanguageDependentFrontendUrl(string ralmeriaHost)
        {
            // Die Übergebene URL anpassen falls sie leer ist, ein '/' anhängt 
            // oder ein nicht unterstütztes Sprachkürzel anhängt
            string url = ralmeriaHost;
            if (string.IsNullOrEmpty(url))
            {
                url = "https://www.productportal.example/";
            }
            if (!url.EndsWith("/"))
            {
                url += "/";
            }
            if (!url.EndsWith("/de/") && !url.EndsWith("/en/")
                && !url.Contains("/localhost"))
            {
                string languageId = ActiveDataLanguage;
                url += languageId + "/";
            }
            return url;
        }

        /// <summary>
        /// Uses the same fallback and trailing-slash rules as the frontend, but appends no language
        /// segment.
        /// </summary>
        public static string RalmeriaBackend
        {
            get
            {
                string url = DefaultBackendUrl;
                if (string.IsNullOrEmpty(url))
                {
                    url = "https://backend.productportal.example/";
                }
                if (!url.EndsWith("/"))
                {
                    url += "/";
                }
                return url;
            }
        }

        /// <summary>
        /// Falls back to 'DE' when the setting is empty; the setter saves the settings at once
        /// instead of waiting for OnShutdown.
        /// </summary>
        public static string ActiveAssortmentId
        {
            get
            {
                string assortmentId = Properties.Settings.Default.ActiveAssortmentId;
                if (string.IsNullOrEmpty(assortmentId))
                {
                    assortmentId = "DE";
                }
                return assortmentId;
            }
            set
            {
                Properties.Settings.Default.ActiveAssortmentId = value;
                Properties.Settings.Default.Save();
            }
        }

        public static string ActiveDataLanguage
        {
            get
            {
                string language = Properties.Settings.Default.DataLanguage;
                if (string.IsNullOrEmpty(language))
                {
                    // Without a stored value the two-letter code of the UI culture is used, e.g.
                    // 'de' for a German UI.
                    language = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;
                }
                return language;
            }
            set
            {
                Properties.Settings.Default.DataLanguage = value;
                Properties.Settings.Default.Save();
            }
        }

        public Result OnStartup(UIControlledApplication application)
        {
            // Stored first so OnIdling can detach from the same object; the backend URL is then
            // set before any service or viewer is created.
            _application = application;

            // Zentral die Backend Url setzen (wird von verschiedensten Klassen genutzt)
            ConfigurationSettings.BackEndUrl = RalmeriaBackend;

            // When initialized, load Assortments
            AssortmentsRepository.Instance.GetAssortments();

            // Selection Changed Watcher starten
            SelectionChangedWatcher.Init(application);

            // ProdInfoViewer festlegen
            ShowProductInfoViewerCommand.ProductInfoViewer = new ProductInfoViewer(application);

            // ProdKatalogViewer festlegen
            ShowMaterialViewerCommand.ProductsViewerPage = new ProductsViewerPage(application);

            // Register idling event
            application.Idling += OnIdling;

            // Initialize Ribbon
            string assemblyPath = System.Reflection.Assembly.GetExecutingAssembly().Location;            
            // The ribbon follows the UI culture, not ActiveDataLanguage. With a German UI it loads
            // Ribbon\de\Ribbon.xml next to the add-in assembly, and it falls back to
            // Ribbon\Ribbon.xml when that file is missing.
            string assemblyFolder = Path.GetDirectoryName(assemblyPath);
            string language = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;
            string ribbonResource = Path.Combine(assemblyFolder, "Ribbon", language, "Ribbon.xml");
            if (!File.Exists(ribbonResource))
            {
                ribbonResource = Path.Combine(assemblyFolder, "Ribbon\\Ribbon.xml");
            }
            string iconsFolder = Path.Combine(assemblyFolder, "Ribbon");
            RibbonFactory ribbonFactory = new RibbonFactory();
            ribbonFactory.CreateRibbon(application, ribbonResource, iconsFolder, assemblyPath);

            // Initialize Updater
            CheckForUpdates();

            return Result.Succeeded;
        }

        private void OnIdling(object sender, IdlingEventArgs e)
        {
            // Detaching on the first call makes this a one-shot handler; the idling sender
            // supplies the UIApplication, which the UIControlledApplication given at startup does
            // not provide.
            _application.Idling -= OnIdling;

            // Pass the UI application to the products viewer once idling has been called
            var uiApplication = sender as UIApplication;
            ShowMaterialViewerCommand.ProductsViewerPage.SetUiApplication(uiApplication);
            
        }

        /// <summary>
        /// Runs the updater only when more than UpdateInterval has passed since LastUpdateCheck.
        /// The timestamp is set only after CheckForUpdate returns without throwing, so a failed
        /// check is tried again at the next startup. The new timestamp is written to disk by the
        /// Save in OnShutdown.
        /// </summary>
        private void CheckForUpdates()
        {
            // Nicht bei jedem Start suchen
            if (DateTime.Now - Properties.Settings.Default.LastUpdateCheck > Properties.Settings.Default.UpdateInterval)
            {
                try
                {
                    string exePath = GetType().Assembly.Location;
                    UpdateManager.CheckForUpdate(true, exePath);
                    Properties.Settings.Default.LastUpdateCheck = DateTime.Now;
                }
                catch
                {
                    // Fehler bei Update werden ignoriert
                }
            }
        }

        public Result OnShutdown(UIControlledApplication application)
        {
            // Settings speichern (auch ActiveAssortmentId und DataLanguage)
            Properties.Settings.Default.Save();

            // Produkt-Viewer ordentlich beenden
            ShowMaterialViewerCommand.ProductsViewerPage.Dispose();
            // Cleared after disposal so the static slot no longer holds the closed viewer.
            ShowMaterialViewerCommand.ProductsViewerPage = null;

            // SelectionChanged Watcher disposen
            SelectionChangedWatcher.Instance.Dispose();

            // Dispose of the repository to release its resources.
            AssortmentsRepository.DisposeInstance();

            return Result.Succeeded;
        }
    }
}
