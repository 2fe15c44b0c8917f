namespace Talrovel.Core.StartPage.Properties {

    /// <summary>Strongly typed access to the start page's texts in Resources.resx.</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager =>
            resourceMan ??= new global::System.Resources.ResourceManager("Talrovel.Core.StartPage.Properties.Resources", typeof(Resources).Assembly);

        internal static global::System.Globalization.CultureInfo Culture {
            get => resourceCulture;
            set => resourceCulture = value;
        }

        /// <summary>„Bitte um Rückruf unter: “</summary>
        internal static string NewLeftStartPageViewModel_RückrufBitteErstellen_Bitte_um_Rückruf_unter_ => ResourceManager.GetString("NewLeftStartPageViewModel_RückrufBitteErstellen_Bitte_um_Rückruf_unter_", resourceCulture);

        /// <summary>„Supportanfrage“</summary>
        internal static string NewLeftStartPageViewModel_RückrufBitteErstellen_Supportanfrage => ResourceManager.GetString("NewLeftStartPageViewModel_RückrufBitteErstellen_Supportanfrage", resourceCulture);

        /// <summary>„Version {0} steht zum Download bereit“</summary>
        internal static string NewLeftStartPageViewModel_UpdateHint_Version_steht_zum_Download_bereit => ResourceManager.GetString("NewLeftStartPageViewModel_UpdateHint_Version_steht_zum_Download_bereit", resourceCulture);

        /// <summary>„Ermittle Status...“</summary>
        internal static string NewLeftStartPageViewModel_UpdateStatus_Ermittle_Status___ => ResourceManager.GetString("NewLeftStartPageViewModel_UpdateStatus_Ermittle_Status___", resourceCulture);

        /// <summary>„Diese Version ist auf dem aktuellen Stand“</summary>
        internal static string NewLeftStartPageViewModel_UpdateStatus_Version_ist_aktuell => ResourceManager.GetString("NewLeftStartPageViewModel_UpdateStatus_Version_ist_aktuell", resourceCulture);

        /// <summary>„Version aktualisieren“</summary>
        internal static string NewLeftStartPageViewModel_UpdateStatus_Version_updaten => ResourceManager.GetString("NewLeftStartPageViewModel_UpdateStatus_Version_updaten", resourceCulture);

        /// <summary>„Willkommen bei {0}“</summary>
        internal static string NewTopStartPageViewModel_Willkommen_Willkommen_bei_Studioversion => ResourceManager.GetString("NewTopStartPageViewModel_Willkommen_Willkommen_bei_Studioversion", resourceCulture);

        /// <summary>„Fehler“</summary>
        internal static string StartPageLeftAreaControl_Error => ResourceManager.GetString("StartPageLeftAreaControl_Error", resourceCulture);

        /// <summary>„Es wurde kein E-Mail-Programm gefunden: {0}“</summary>
        internal static string StartPageLeftAreaControl_MailToAppNotFound => ResourceManager.GetString("StartPageLeftAreaControl_MailToAppNotFound", resourceCulture);
    }
}
