/*
 * Carries the reported handle strings and whether the change was a deselection.
 */
using System.Collections.Generic;

namespace Talrovel.Studio.CadApi.PelneFen.ViewModels.Events
{
    public class CadControlChangedSelectionEventArgs
    {
        public bool IsDeselection;

        public IEnumerable<string> ChangedSelection { get; set; }
    }
}
