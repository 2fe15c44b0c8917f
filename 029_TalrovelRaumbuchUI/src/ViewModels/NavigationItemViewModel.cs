/*
 * One entry of the room-book editor's navigation: the page it opens, its caption and the key of
 * its icon.
 */
namespace Talrovel.Raumbuch.UI.ViewModels
{
    public enum NavigationItem
    {
        Raumbuch,
        Nutzung,
        AnforderungenTrinkwasser,
        AnforderungenKlima,
        Ausstattung
    }

    public class NavigationItemViewModel
    {
        public NavigationItemViewModel(NavigationItem item, string caption, string iconKey)
        {
            Item = item;
            Caption = caption;
            IconKey = iconKey;
        }

        public NavigationItem Item { get; }

        public string Caption { get; }

        public string IconKey { get; }
    }
}
