/*
 * Keeps, for each tool panel name, whether that panel is shown and active in each perspective, and
 * moves this state to and from an XML file with DataContractSerializer. A panel's state is created
 * the first time it is needed. It comes from the panel itself when the panel implements
 * IToolViewStateProvider, and otherwise from ToolViewBehaviorAttribute entries on the panel's
 * type. StoreToolViewsVisibility copies the live panel flags into the state under a perspective
 * id. The ShouldToolViewBe methods read the flags back and fall back to the defaults for unknown
 * ids. Loading merges file values into existing states, and saving writes every state that is
 * held.
 */
using Talrovel.Studio.UI.WPF.Views;
using Talrovel.Studio.Engine.Perspectives;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text;
using System.Xml;

namespace Talrovel.Studio.UI.WPF.Services.Perspectives
{
    public class ToolViewVisibilityController
    {
        /// <summary>
        /// A panel that returns null here gets no state. Both ShouldToolViewBe methods then return
        /// false for it, and StoreToolViewsVisibility ignores it.
        /// </summary>
        public interface IToolViewStateProvider
        {
            ToolViewState GetToolViewState();
        }

        public class ToolViewState
        {
            /// <summary>
            /// Both default flags apply only to perspective ids that have no entry in the
            /// dictionaries below.
            /// </summary>
            public bool AutoShowByDefault { get; set; }
            public bool IsActiveByDefault { get; set; }
            public IDictionary<string, bool> IsActiveInPerspective { get; } = new Dictionary<string, bool>();
            public IDictionary<string, bool> IsVisibleInPerspective { get; } = new Dictionary<string, bool>();
        }
        /// <summary>
        /// The form written to disk, one entry per panel name. PerspectiveVisibility holds the
        /// shown flags keyed by perspective id.
        /// </summary>
        public class ToolViewVisibilityModel
        {
            public IDictionary<string, bool> IsActiveInPerspective { get; set; }
            public IDictionary<string, bool> PerspectiveVisibility { get; set; }
            public string ToolViewName { get; set; }
            public override string ToString()
            {
                return ToolViewName;
            }
        }
        //  (ToolView.ViewName, ViewState)
        private readonly Dictionary<string, ToolViewState> _toolViewStates = new Dictionary<string, ToolViewState>();
        private readonly ToolViewManager _toolViews;

        public ToolViewVisibilityController(ToolViewManager toolViews)
        {
            _toolViews = toolViews;
        }

        /// <summary>
        /// Merges the file into the states in memory. Names with no state and no live panel are
        /// skipped, so their file values are not kept.
        /// </summary>
        public void LoadToolViewsVisibility(string fileName)
        {
            foreach (var model in LoadToolViewVisibilityModels(fileName).Where(t => !string.IsNullOrEmpty(t.ToolViewName)))
            {
                if (!_toolViewStates.TryGetValue(model.ToolViewName, out var toolViewState))
                {
                    //  Der State ist noch nicht im _toolViewStates Dictionary vorhanden. 
                    //  Eventuel ist der ToolView aber schon vorhanden und das Dictionary 
                    //  muss nur aktualisiert werden.

                    var toolView = _toolViews.TryGetView(model.ToolViewName);
                    if (toolView == null)
                    {
                        continue;
                    }

                    // This call adds any state it builds to _toolViewStates. When the panel's
                    // provider returns null, an empty state is registered instead so the file
                    // values still apply.
                    toolViewState = GetToolViewState(toolView);
                    if (toolViewState == null)
                    {
                        toolViewState = new ToolViewState();
                        _toolViewStates.Add(model.ToolViewName, toolViewState);
                    }
                }

                // Values from the file overwrite entries per perspective id. Ids that are not in
                // the file keep their current values.
                foreach (var perspectiveId in model.PerspectiveVisibility.Keys)
                {
                    toolViewState.IsVisibleInPerspective[perspectiveId] = model.PerspectiveVisibility[perspectiveId];
                }

                // Null when the entry in the file has no active flags. In that case the active
                // flags in memory stay as they are.
                if (model.IsActiveInPerspective != null)
                {
                    foreach (var perspectiveId in model.IsActiveInPerspective.Keys)
                    {
                        toolViewState.IsActiveInPerspective[perspectiveId] = model.IsActiveInPerspective[perspectiveId];
                    }
                }
            }
        }

        /// <summary>
        /// Rewrites the whole file from every state held, including states for panels that are not
        /// currently open.
        /// </summary>
        public void SaveToolViewsVisibility(string fileName)
        {
            var perspectiveVisibilityModel = new List<ToolViewVisibilityModel>();
            foreach (var toolViewState in _toolViewStates)
            {
                var toolViewName = toolViewState.Key;
                var toolView = new ToolViewVisibilityModel
                {
                    ToolViewName = toolViewName,
                    PerspectiveVisibility = toolViewState.Value.IsVisibleInPerspective,
                    IsActiveInPerspective = toolViewState.Value.IsActiveInPerspective
                };

                perspectiveVisibilityModel.Add(toolView);
            }
            SaveToolViewVisibilityModel(fileName, perspectiveVisibilityModel);
        }

        /// <summary>
        /// Example: with IsActiveInPerspective set to true for "ProjectPerspective" and
        /// IsActiveByDefault false, asking for "DefaultPerspective" returns false. Calling this may
        /// create and cache the panel's state as a side effect.
        /// </summary>
        public bool ShouldToolViewBeActive(ToolView toolView, string perspectiveId)
        {
            var toolViewState = GetToolViewState(toolView);
            if (toolViewState == null)
            {
                return false;
            }

            if (!toolViewState.IsActiveInPerspective.TryGetValue(perspectiveId, out var isActive))
            {
                isActive = toolViewState.IsActiveByDefault;
            }

            return isActive;
        }

        /// <summary>
        /// Falls back to AutoShowByDefault when the perspective id has no entry. A panel without
        /// any state counts as hidden.
        /// </summary>
        public bool ShouldToolViewBeVisible(ToolView toolView, string perspectiveId)
        {
            var toolViewState = GetToolViewState(toolView);
            if (toolViewState == null)
            {
                return false;
            }

            if (!toolViewState.IsVisibleInPerspective.TryGetValue(perspectiveId, out var show))
            {
                show = toolViewState.AutoShowByDefault;
            }

            return show;
        }

        /// <summary>
        /// States are built on demand first, so attribute defaults exist before the live flags
        /// overwrite the entry for this perspective.
        /// </summary>
        public void StoreToolViewsVisibility(IEnumerable<ToolView> toolViews, string perspectiveId)
        {
            foreach (var toolView in toolViews)
            {
                var toolViewState = GetToolViewState(toolView);
                if (toolViewState != null)
                {
                    toolViewState.IsVisibleInPerspective[perspectiveId] = toolView.IsViewVisible;
                    toolViewState.IsActiveInPerspective[perspectiveId] = toolView.IsActive;
                }
            }
        }

        private DataContractSerializer CreateToolViewVisibilityModelSerializer()
        {
            var s = new DataContractSerializer(typeof(IEnumerable<ToolViewVisibilityModel>));
            return s;
        }

        /// <summary>
        /// States are cached by ViewName, so two panels with the same name share one state. A null
        /// from a provider is not cached, so the provider is asked again on the next call.
        /// </summary>
        private ToolViewState GetToolViewState(ToolView toolView)
        {
            var toolViewName = toolView.ViewName;
            var toolViewType = toolView.GetType();
            if (_toolViewStates.ContainsKey(toolViewName))
            {
                return _toolViewStates[toolViewName];
            }

            ToolViewState s = null;
            if (toolView is IToolViewStateProvider viewStateProvider)
            {
                s = viewStateProvider.GetToolViewState();

                if (s == null)
                {
                    return null;
                }

            }

            if (s == null)
            {
                s = new ToolViewState();
                // Attributes with a PerspectiveId fill that perspective's entries, and those
                // without one set the defaults. Example: one attribute for "ProjectPerspective"
                // with AutoShow true plus one with no id and AutoShow false gives a panel shown
                // only in the project view.
                foreach (var toolViewBehaviorAttribute in toolViewType.GetCustomAttributes<ToolViewBehaviorAttribute>())
                {
                    if (toolViewBehaviorAttribute.PerspectiveId != null)
                    {
                        s.IsVisibleInPerspective[toolViewBehaviorAttribute.PerspectiveId] = toolViewBehaviorAttribute.AutoShow;
                        s.IsActiveInPerspective[toolViewBehaviorAttribute.PerspectiveId] = toolViewBehaviorAttribute.IsActiveByDefault;
                    }
                    else
                    {
                        s.AutoShowByDefault = toolViewBehaviorAttribute.AutoShow;
                        s.IsActiveByDefault = toolViewBehaviorAttribute.IsActiveByDefault;
                    }
                }
            }
            _toolViewStates.Add(toolViewName, s);
            return s;
        }

        private IEnumerable<ToolViewVisibilityModel> LoadToolViewVisibilityModels(string filename)
        {
            // A missing file yields no models, so the states keep their built-in defaults.
            if (!File.Exists(filename))
            {
                return Enumerable.Empty<ToolViewVisibilityModel>();
            }

            // The reader refuses DTDs and has no XmlResolver, so it loads no external resources
            // while reading.
            using (var fileReaderStream = new XmlTextReader(filename) { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null })
            {
                var perspectiveVisibilityModelSerializer = CreateToolViewVisibilityModelSerializer();
                var perspektiveVisibilityModels =
                    (IEnumerable<ToolViewVisibilityModel>)perspectiveVisibilityModelSerializer.ReadObject(fileReaderStream);
                return perspektiveVisibilityModels;
            }
        }

        private void SaveToolViewVisibilityModel(string fileName, IEnumerable<ToolViewVisibilityModel> toolViewVisibilityModels)
        {
            // Creates the file or overwrites an existing one, writing UTF-8 with indentation.
            using (var fileWriterStream = new XmlTextWriter(fileName, Encoding.UTF8))
            {
                fileWriterStream.Formatting = Formatting.Indented;
                var perspectiveVisibilityModelSerializer = CreateToolViewVisibilityModelSerializer();
                perspectiveVisibilityModelSerializer.WriteObject(fileWriterStream, toolViewVisibilityModels);
            }
        }
    }
}
