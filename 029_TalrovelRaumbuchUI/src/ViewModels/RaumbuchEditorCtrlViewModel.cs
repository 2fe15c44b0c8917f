/*
 * Builds the fixed list of navigation entries for the room book editor, once, when the view model
 * is constructed.
 */
using System.Collections.ObjectModel;

namespace Talrovel.Raumbuch.UI.ViewModels
{
    public class RaumbuchEditorCtrlViewModel
    {
        public ObservableCollection<NavigationItemViewModel> Items { get; }

        /// <summary>
        /// The list order is the order the entries appear in; each pairs a NavigationItem value
        /// with its caption and a short key string.
        /// </summary>
        private ObservableCollection<NavigationItemViewModel> GenerateItems()
        {
            var items = new ObservableCollection<NavigationItemViewModel>
            {
                new NavigationItemViewModel(NavigationItem.Raumbuch, "Raumbuch", "home"),
                new NavigationItemViewModel(NavigationItem.Nutzung, "Nutzung", "history2"),
                new NavigationItemViewModel(NavigationItem.AnforderungenTrinkwasser, "Anforderungen Trinkwasser", "water_tap"),
                new NavigationItemViewModel(NavigationItem.AnforderungenKlima, "Anforderungen Klima", "thermometer"),
                new NavigationItemViewModel(NavigationItem.Ausstattung, "Ausstattung", "id_cards")
            };
            return items;
        }

        public RaumbuchEditorCtrlViewModel()
        {
            Items = GenerateItems();
        }
    }


}
