/*
 * Keeps the tool views of one host: each registered control container gets a view of the host's
 * kind (a BricsCAD panel, a Studio tool view, a docking pane), made by the derived manager's
 * CreateView and looked up by the container's ControlId. Showing, hiding and refreshing a view are
 * the host's part; the base class keeps which controls were visible per perspective and brings
 * them back, with the containers' own defaults for a perspective seen for the first time.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Common.ViewManagement
{
    public interface IToolViewManager
    {
        void RegisterContainer(IControlContainer controlContainer, bool showOnRequest = false);

        IEnumerable<IControlContainer> GetControls();

        bool GetControlIsVisible(ControlId controlId);

        void ShowControl(ControlId controlId);

        void HideControl(ControlId controlId);

        void UpdateView(ControlId controlId);

        void StoreViewSettings(string perspective);

        void RestoreViewSettings(string perspective);
    }

    public class ToolViewItem<TView>
    {
        public ToolViewItem(IControlContainer controlContainer, TView view)
        {
            ControlContainer = controlContainer;
            View = view;
        }

        public IControlContainer ControlContainer { get; }

        public TView View { get; }
    }

    public abstract class ToolViewManager<TView> : IToolViewManager
    {
        private readonly Dictionary<string, HashSet<ControlId>> _visibleControlsPerPerspective = new Dictionary<string, HashSet<ControlId>>();

        protected Dictionary<ControlId, ToolViewItem<TView>> Views { get; } = new Dictionary<ControlId, ToolViewItem<TView>>();

        /// <summary>
        /// Registers the container under its id, replacing one registered before. With
        /// <paramref name="showOnRequest"/> a container that asks to be shown (an
        /// <see cref="ISelfDisplayingContainer"/>) is shown on its request.
        /// </summary>
        public void RegisterContainer(IControlContainer controlContainer, bool showOnRequest = false)
        {
            Views[controlContainer.ControlId] = new ToolViewItem<TView>(controlContainer, CreateView(controlContainer));

            if (showOnRequest && controlContainer is ISelfDisplayingContainer selfDisplayingContainer)
                selfDisplayingContainer.ShowControl += (s, controlId) => ShowControl(controlId);
        }

        public IEnumerable<IControlContainer> GetControls() => Views.Values.Select(v => v.ControlContainer).ToArray();

        public abstract bool GetControlIsVisible(ControlId controlId);

        public abstract void ShowControl(ControlId controlId);

        public abstract void HideControl(ControlId controlId);

        public abstract void UpdateView(ControlId controlId);

        public virtual void StoreViewSettings(string perspective)
        {
            _visibleControlsPerPerspective[perspective] = new HashSet<ControlId>(Views.Keys.Where(GetControlIsVisible));
        }

        public virtual void RestoreViewSettings(string perspective)
        {
            _visibleControlsPerPerspective.TryGetValue(perspective, out var visibleControls);
            foreach (var item in Views.Values.ToArray())
            {
                var controlId = item.ControlContainer.ControlId;
                if (visibleControls?.Contains(controlId) ?? item.ControlContainer.IsDefaultForPerspective(perspective))
                    ShowControl(controlId);
                else
                    HideControl(controlId);
            }
        }

        protected abstract TView CreateView(IControlContainer controlContainer);
    }
}
