/*
 * Supplies the German text for the grid's always-visible new-row line and leaves all other Telerik
 * strings to the default lookup.
 */
using Telerik.Windows.Controls;


namespace Talrovel.Raumbuch.UI.Views.NutzungTab
{
    public class GridViewLocalizationManager : LocalizationManager
    {
        public override string GetStringOverride(string key)
        {
            if (key == "GridViewAlwaysVisibleNewRow")
            {
                return "Zum Einfügen eines neuen Elements\r\nhier klicken - Löschen mit 'Entf'-Taste";
            }

            return base.GetStringOverride(key);
        }

    }
}
