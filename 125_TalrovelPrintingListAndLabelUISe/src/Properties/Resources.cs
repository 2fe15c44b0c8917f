/*
 * Fixed German texts for the print service's export file name, progress titles and layout
 * question, returned as constants without any culture lookup.
 */
namespace Talrovel.Printing.ListAndLabel.UI.Properties
{
    /// <summary>
    /// Die Texte des Druck-Service.
    /// </summary>
    internal static class Resources
    {
        internal static string Default_Report_Filename_für_Export => "Bericht";

        internal static string Progress_Titel_Exportiere_Bericht => "Exportiere Bericht";

        internal static string Progress_Titel_Report_erstellen => "Report erstellen";

        internal static string LayoutSelectionDialog_Mit_welchem_Layout_möchten_Sie_drucken => "Mit welchem Layout möchten Sie drucken?";
    }
}
