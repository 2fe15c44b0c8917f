/*
 * Filters autocomplete candidates for a Telerik control: blank input gives no matches, and
 * otherwise a StücklisteSearchItem matches only when every substring from GetSubStrings occurs in
 * its SearchPath, ignoring case.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using Talrovel.Core.Partslist.UI.ViewModels;

using Telerik.Windows.Controls;

using static Talrovel.Core.Partslist.UI.Views.Controls.StringUtils;

namespace Talrovel.Core.Partslist.UI.Behaviors {


    public class StücklisteAutoCompleteFilteringBehavior : FilteringBehavior {

        #region Override Members

        public override IEnumerable<object> FindMatchingItems(string searchText, IList items, IEnumerable<object> escapedItems, string textSearchPath, TextSearchMode textSearchMode) {
            var itemsArray = items.Cast<StücklisteSearchItem>().ToArray();

            if (string.IsNullOrWhiteSpace(searchText)) {
                return new StücklisteSearchItem[0];
            }

            var substrings = GetSubStrings(searchText);
            // Substrings may match in any order and position, e.g. substrings "ab" and "cd" both
            // match SearchPath "xCDyAB".
            return itemsArray.Where(i => substrings.All(ss => i.SearchPath.IndexOf(ss, 0, System.StringComparison.CurrentCultureIgnoreCase) >= 0)).ToArray();
        }

        #endregion
    }
}
