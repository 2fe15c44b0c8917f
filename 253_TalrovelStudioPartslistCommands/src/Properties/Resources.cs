namespace Talrovel.Studio.Partslist.Properties
{
    /// <summary>
    /// The texts of the parts list commands.
    /// </summary>
    internal static class Resources
    {
        internal static string PartsListCommand_Achtung => "Achtung";

        internal static string PartsListCommand_bitte_zunächst_berechnen => "Für die Projektdokumente gibt es noch keine Stückliste. Bitte berechnen Sie die Dokumente zunächst.";
    }
}
