using Google.Protobuf.Reflection;

namespace CalHydraProtoBuf
{
#pragma warning disable IDE0079 // Generated source code warning.
#pragma warning disable IDE0005 // Generated source code warning.
#pragma warning disable IDE0001 // Generated source code warning.
#pragma warning disable IDE0009 // Generated source code warning.
#pragma warning disable IDE0055 // Generated source code warning.
#pragma warning disable CS0660 // Generated source code warning.
#pragma warning disable CS0661 // Generated source code warning.
#pragma warning disable CS1572 // Generated source code warning.
#pragma warning disable CS1573 // Generated source code warning.
#pragma warning disable CS1591 // Generated source code warning.
#pragma warning disable xUnit1046 // Generated source code warning. 

    /// <summary>
    /// Represents a set of menu item identifiers for the CalHydra application.
    /// </summary>
    public enum CalHydraMenuItem
    {
        /// <summary>
        /// Serves as a placeholder value indicating that no action or selection has been made.
        ///</summary>
        [OriginalNameAttribute("None")]
        None = 0,
        /// <summary>
        /// Represents the identifier for creating a new document in the application.
        ///</summary>
        [OriginalNameAttribute("NewDocument")]
        NewDocument = 110,
        /// <summary>
        /// Represents the identifier for the open document menu item.
        ///</summary>
        [OriginalNameAttribute("OpenDocument")]
        OpenDocument = 120,
        /// <summary>
        /// Represents the identifier for saving the current document.
        ///</summary>
        [OriginalNameAttribute("SaveDocument")]
        SaveDocument = 130,
        /// <summary>
        /// Represents the action of saving the current document to a new location or name.
        ///</summary>
        [OriginalNameAttribute("SaveDocumentAs")]
        SaveDocumentAs = 140,
        /// <summary>
        /// Represents the action to import a network into the application.
        ///</summary>
        [OriginalNameAttribute("ImportNetwork")]
        ImportNetwork = 150,
        /// <summary>
        /// Represents the action to export results from the current operation.
        ///</summary>
        [OriginalNameAttribute("ExportResults")]
        ExportResults = 160,
        /// <summary>
        /// Indicates a request to reset the layout to its default configuration.
        ///</summary>
        [OriginalNameAttribute("ResetLayout")]
        ResetLayout = 210,
        /// <summary>
        /// Represents the menu item that triggers the display of the help documentation.
        ///</summary>
        [OriginalNameAttribute("ShowHelp")]
        ShowHelp = 510,
        /// <summary>
        /// Represents the identifier for the menu item that checks for software updates. 
        /// Use this value to reference the "Check for Updates" option in the application's user interface.
        ///</summary>
        [OriginalNameAttribute("CheckForUpdates")]
        CheckForUpdates = 520,
        /// <summary>
        /// Represents the identifier for the Show License Manager menu item.
        /// </summary>
        [OriginalNameAttribute("ShowLicenseManager")]
        ShowLicenseManager = 530,
        /// <summary>
        /// Represents the action that triggers the display of the acceptance wizard.
        ///</summary>
        [OriginalNameAttribute("ShowAcceptanceWizard")]
        ShowAcceptanceWizard = 540,
        /// <summary>
        /// Represents the action to display information about the CalHydra application.
        ///</summary>
        [OriginalNameAttribute("ShowCalHydraInfo")]
        ShowCalHydraInfo = 550,
        /// <summary>
        /// Represents the command or action used to close the CalHydra module.
        ///</summary>
        [OriginalNameAttribute("CloseCalHydra")]
        CloseCalHydra = 1000,
    }

#pragma warning restore IDE0079 // Generated source code warning.
#pragma warning restore IDE0005 // Generated source code warning.
#pragma warning restore IDE0001 // Generated source code warning.
#pragma warning restore IDE0009 // Generated source code warning.
#pragma warning restore IDE0055 // Generated source code warning.
#pragma warning restore CS0660 // Generated source code warning.
#pragma warning restore CS0661 // Generated source code warning.
#pragma warning restore CS1572 // Generated source code warning.
#pragma warning restore CS1573 // Generated source code warning.
#pragma warning restore CS1591 // Generated source code warning.
#pragma warning restore xUnit1046 // Generated source code warning.
}
