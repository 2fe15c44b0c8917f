namespace Talrovel.Api.CalHydra
{
    public enum CalHydraMenuItem
    {
        NewDocument = 110,
        OpenDocument = 120,
        SaveDocument = 130,
        SaveDocumentAs = 140,
        ImportNetwork = 150,
        ExportResults = 160,

        /// <summary>Closing the open project (no value of the gRPC protocol: only the program itself hides it).</summary>
        CloseDocument = 170,

        ResetLayout = 210,

        ShowHelp = 510,
        CheckForUpdates = 520,
        ShowLicenseManager = 530,
        ShowAcceptanceWizard = 540,

        ShowCalHydraInfo = 550,

        CloseCalHydra = 1000
    }
}
