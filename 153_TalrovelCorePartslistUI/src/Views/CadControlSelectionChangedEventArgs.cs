/*
 * Carries one change of the drawing selection: the handle strings that changed, and whether they
 * were removed from the selection rather than added.
 */
using System.Collections.Generic;

namespace Talrovel.Core.Partslist.UI.Views
{
    public class CadControlSelectionChangedEventArgs
    {
        public CadControlSelectionChangedEventArgs(bool isDeselection, IEnumerable<string> changedSelection)
        {
            IsDeselection = isDeselection;
            ChangedSelection = changedSelection;
        }

        public IEnumerable<string> ChangedSelection { get; }

        public bool IsDeselection { get; }
    }
}
