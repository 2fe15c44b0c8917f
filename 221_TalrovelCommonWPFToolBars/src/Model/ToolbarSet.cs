/*
 * One complete toolbar layout: the main menu, the toolbars with their trays, the tool and status
 * panels and the keyboard shortcuts. Only the active set of the ToolBarService has its toolbars
 * placed in the trays.
 */
using System.Linq;
using Talrovel.Common.WPF.ToolBars.Model.ToolBarItems;
using Talrovel.Common.WPF.ToolBars.Services;
using Talrovel.Common.WPF.ToolBars.Views.ToolBarControls;

namespace Talrovel.Common.WPF.ToolBars.Model
{
    public class ToolbarSet
    {
        public ToolbarSet(string id, string displayName)
        {
            ID = id;
            DisplayName = displayName;
        }

        public string ID { get; }

        public string DisplayName { get; set; }

        public TalrovelMenu MainMenu { get; } = new TalrovelMenu();

        public ToolBarCollection ToolBars { get; } = new ToolBarCollection();

        public ToolbarItemContainerCollection<TalrovelToolPanel> ToolBarPanels { get; } = new ToolbarItemContainerCollection<TalrovelToolPanel>();

        public ToolbarItemContainerCollection<TalrovelStatusPanel> StatusBarPanels { get; } = new ToolbarItemContainerCollection<TalrovelStatusPanel>();

        public ShortCutCollection ShortCuts { get; } = new ShortCutCollection();

        /// <summary>
        /// Compares by reference with the service's active set, which Activate below sets; a
        /// separate set with the same ID does not count as active.
        /// </summary>
        public bool IsActive => ToolBarService.Instance.ActiveToolbarSet == this;

        /// <summary>
        /// Whether the control stands in a toolbar of the active set.
        /// </summary>
        public static bool GetIsControlUsedInToolbars(ToolBarControl control)
        {
            var set = ToolBarService.Instance.ActiveToolbarSet;
            // Always searches the service's active set, whichever instance this is called for, and
            // returns false when no set is active; nested collections are searched through
            // ContainsControl.
            return set != null && set.ToolBars.Any(toolBar => ContainsControl(toolBar, control.ID));
        }

        /// <summary>
        /// Whether the control stands in the main menu of the active set.
        /// </summary>
        public static bool GetIsControlUsedInMenu(ToolBarControl control)
        {
            var set = ToolBarService.Instance.ActiveToolbarSet;
            // Only the main menu is searched here; tool and status panels are checked by neither
            // this method nor the toolbar check above.
            return set != null && ContainsControl(set.MainMenu, control.ID);
        }

        public void Activate()
        {
            ToolBarService.Instance.ActiveToolbarSet = this;
        }

        /// <summary>
        /// Each call appends a new toolbar, even when one with the same id already exists, and the
        /// new toolbar has no TrayID yet.
        /// </summary>
        public TalrovelToolBar CreateToolBar(string id, string displayName)
        {
            var toolBar = new TalrovelToolBar { ID = id, DisplayName = displayName };
            ToolBars.Add(toolBar);
            return toolBar;
        }

        public TalrovelToolPanel GetOrCreateToolPanel(string id, string displayName)
        {
            // Matches the exact id; an existing panel keeps its own display name, so the given one
            // applies only to a newly created panel.
            var panel = ToolBarPanels.FirstOrDefault(p => p.ID == id);
            if (panel == null)
            {
                panel = new TalrovelToolPanel { ID = id, DisplayName = displayName };
                ToolBarPanels.Add(panel);
            }
            return panel;
        }

        public TalrovelStatusPanel GetOrCreateStatusPanel(string id, string displayName)
        {
            // Works the same way as GetOrCreateToolPanel, but on the status panels.
            var panel = StatusBarPanels.FirstOrDefault(p => p.ID == id);
            if (panel == null)
            {
                panel = new TalrovelStatusPanel { ID = id, DisplayName = displayName };
                StatusBarPanels.Add(panel);
            }
            return panel;
        }

        /// <summary>
        /// Activation and deactivation are handed on to the toolbar collection as a whole; both are
        /// internal, so code outside this assembly uses Activate instead.
        /// </summary>
        internal void Activated() => ToolBars.Activate();

        internal void Deactivated() => ToolBars.Deactivate();

        public override string ToString() => DisplayName;

        private static bool ContainsControl(ToolbarItemCollection collection, string controlId)
        {
            // Recurses into every nested item collection, such as the submenus of the main menu,
            // and matches only ToolBarPlaceHolder leaves by ID. A sub-collection is never a match
            // itself, even when its own ID equals controlId.
            return collection.Any(item => item is ToolbarItemCollection subCollection
                ? ContainsControl(subCollection, controlId)
                : item is ToolBarPlaceHolder && item.ID == controlId);
        }
    }
}
