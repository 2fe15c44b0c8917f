/*
 * Keeps the Telerik docking panes in step with the registered tool controls, with one RadPane per
 * control id. A pane whose serialization tag equals the id is reused from the current layout;
 * otherwise a new pane is created in the pane group that ToolViewDefaults assigns. Visibility maps
 * onto the pane's IsHidden flag, and UpdateView hides the pane whenever its container reports the
 * control as invalid. ShowControl runs UpdateView first, so the content is current before the pane
 * becomes visible and active.
 */
using Talrovel.Common.ViewManagement;
using System.Linq;
using Telerik.Windows.Controls;
using static CalHydra.Docking.ToolViewDefaults;

namespace CalHydra.Docking
{
    public class RadToolViewManager : ToolViewManager<RadPane>
    {
        private readonly ToolViewDefaults _defaults;

        public RadToolViewManager(RadDocking docking, ToolViewDefaults defaults)
        {
            _defaults = defaults;
            Docking = docking;
        }

        public RadDocking Docking { get; }

        /// <summary>
        /// Unregistered ids count as not visible, so callers need no separate existence check.
        /// </summary>
        public override bool GetControlIsVisible(ControlId controlId)
        {
            if (!Views.ContainsKey(controlId))
            {
                return false;
            }

            return !Views[controlId].View.IsHidden;
        }

        public override void HideControl(ControlId controlId)
        {
            if (Views.TryGetValue(controlId, out var item))
            {
                item.View.IsHidden = true;
            }
        }

        /// <summary>
        /// Each pane is detached before it is added to its default group, because a WPF element can
        /// have only one logical parent; ids without an explicit default land in the fallback
        /// group.
        /// </summary>
        public void ResetViewPositions()
        {
            foreach (var view in Views)
            {
                var defaultDockingItem = _defaults[view.Key];

                view.Value.View.RemoveFromParent();
                defaultDockingItem.PaneGroup.Items.Add(view.Value.View);
            }
        }

        public override void ShowControl(ControlId controlId)
        {
            // Ids whose container is invalid are ignored, so the pane keeps whatever hidden state
            // it had.
            if (Views.ContainsKey(controlId) && Views[controlId].ControlContainer.IsControlValid())
            {
                UpdateView(controlId);
                var pane = Views[controlId].View;
                pane.IsHidden = false;
                pane.IsActive = true;

                Docking.ActivePane = pane;
            }
        }

        public override void UpdateView(ControlId controlId)
        {
            if (Views.ContainsKey(controlId))
            {
                var pane = Views[controlId].View;
                var controlContainer = Views[controlId].ControlContainer;
                pane.Header = controlId.DisplayName;
                if (controlContainer.IsControlValid())
                {
                    pane.Content = controlContainer.GetControl();
                    pane.IsHidden = false;
                }
                else
                {
                    pane.IsHidden = true;
                }
            }
        }

        protected override RadPane CreateView(IControlContainer controlContainer)
        {
            // Matching on the serialization tag lets a pane restored from a saved layout be reused
            // instead of duplicated.
            return Docking.Panes.FirstOrDefault(p => RadDocking.GetSerializationTag(p) == controlContainer.ControlId.Id) 
                ?? CreatePaneOnDefaultPosition(controlContainer.ControlId);
        }

        private RadPane CreatePaneOnDefaultPosition(ControlId controlId)
        {
            if (Docking.Panes.Any(p => RadDocking.GetSerializationTag(p) == controlId.Id))
            {
                throw new System.Exception("Panel bereits vorhanden!");
            }

            var defaultDockingItem = _defaults[controlId];

            var pane = new RadPane() { Header = controlId.DisplayName };

            // This tag is what CreateView and the duplicate check search for, so it must equal the
            // control id's Id.
            RadDocking.SetSerializationTag(pane, controlId.Id);
            defaultDockingItem.PaneGroup.Items.Add(pane);

            return pane;
        }
    }
}
