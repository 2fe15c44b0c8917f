/*
 * Keeps the current highlight set and forwards it to the shared drawing overrule. Because the
 * overrule is a single process-wide instance, RefreshAccentuationItems re-installs this
 * controller's set. OnDeactivateTrade clears the overrule but keeps the stored set, so a later
 * refresh can bring it back.
 */
using System.Collections.Generic;

namespace Talrovel.Dpni.BricsCad.Controllers.Accentuation
{
    public class AccentuationController
    {
        private Dictionary<string, AccentuationItem> _accentuationItems;

        public void SetAccentuationItems(Dictionary<string, AccentuationItem> accentuationItems)
        {
            // Keys are entity handle strings, which the overrule compares with
            // Entity.Handle.ToString().
            _accentuationItems = accentuationItems;

            AccentuationDrawableOverrule.SetAccentuationItems(accentuationItems);
        }

        public void RemoveAccentuationItems()
        {
            _accentuationItems = null;

            AccentuationDrawableOverrule.RemoveAccentuationItems();
        }

        public void RefreshAccentuationItems()
        {
            if (_accentuationItems != null)
                AccentuationDrawableOverrule.SetAccentuationItems(_accentuationItems);
            else
                AccentuationDrawableOverrule.RemoveAccentuationItems();
        }

        public void OnDeactivateTrade()
        {
            AccentuationDrawableOverrule.RemoveAccentuationItems();
        }
    }
}
