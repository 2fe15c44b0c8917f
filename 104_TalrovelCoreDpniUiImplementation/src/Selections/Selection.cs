using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Talrovel.Common.Threading;
using Talrovel.Core.Dpni.Contracts;
using Talrovel.Core.Dpni.Contracts.Ui;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.UI.Common.Contracts;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Dpni.Ui.Implementation.Selections
{
    /// <summary>
    /// The selection shared by a trade's views and the drawing: the selected components, sections
    /// and flow paths of the current network, and the result they belong to. Selected components
    /// are highlighted Level1, the other components of selected sections Level2 and the other
    /// components of selected flow paths Level3; a component is identified by its main component's
    /// ObjectId (the drawing handle).
    /// </summary>
    public class Selection : IDpniSelection, INotifyPropertyChanged
    {
        private IAuslegungsErgebnis _auslegungsErgebnis;
        private TeilstreckenModell _teilstreckenModell;
        private bool _isResultUpToDate;
        private IEnumerable<IRohrnetzBauteil> _selectedBauteile = Array.Empty<IRohrnetzBauteil>();
        private IEnumerable<Teilstrecke> _selectedTeilstrecken = Array.Empty<Teilstrecke>();
        private IEnumerable<ITeilstreckenFolge> _selectedFließwege = Array.Empty<ITeilstreckenFolge>();
        private IReadOnlyDictionary<string, HighlightType> _defaultComponents = new Dictionary<string, HighlightType>();

        public event EventHandler<ComponentsHighlightEventArgs> ComponentsHighlighted;
        public event PropertyChangedEventHandler PropertyChanged;

        public bool IsGrayoutEditedSectionsActive { get; set; }

        public bool IsGrayoutEditedGeometricSectionsActive { get; set; }

        /// <summary>
        /// Zooms the drawing to the given handles; set by the trade UI.
        /// </summary>
        public Action<IEnumerable<string>> ZoomHandlesFunc { get; set; }

        public bool IsZoomEnabled { get; private set; } = true;

        public IAuslegungsErgebnis AuslegungsErgebnis
        {
            get => _auslegungsErgebnis;
            set
            {
                _auslegungsErgebnis = value;
                OnPropertyChanged();
                OnPropertyChanged(nameof(IsResultAvailable));
                OnPropertyChanged(nameof(SelectionContainer));
            }
        }

        public bool IsResultAvailable => AuslegungsErgebnis != null;

        public bool IsResultUpToDate
        {
            get => _isResultUpToDate;
            set
            {
                _isResultUpToDate = value;
                OnPropertyChanged();
            }
        }

        public TeilstreckenModell TeilstreckenModell
        {
            get => _teilstreckenModell;
            set
            {
                _teilstreckenModell = value;
                OnPropertyChanged();
            }
        }

        public IEnumerable<IRohrnetzBauteil> SelectedBauteile
        {
            get => _selectedBauteile;
            set => SetSelection(value, _selectedTeilstrecken, _selectedFließwege);
        }

        public IEnumerable<Teilstrecke> SelectedTeilstrecken
        {
            get => _selectedTeilstrecken;
            set => SetSelection(_selectedBauteile, value, _selectedFließwege);
        }

        public IEnumerable<ITeilstreckenFolge> SelectedFließwege
        {
            get => _selectedFließwege;
            set => SetSelection(_selectedBauteile, _selectedTeilstrecken, value);
        }

        public ITeilstreckenFolge SelectedFließweg
        {
            get => _selectedFließwege.FirstOrDefault();
            set => SelectedFließwege = value == null ? Array.Empty<ITeilstreckenFolge>() : new[] { value };
        }

        /// <summary>
        /// The sections of the selected flow paths in flow direction.
        /// </summary>
        public IEnumerable<Teilstrecke> SelectedFließwegTeilstrecken => _selectedFließwege.SelectMany(fw => fw.TeilstreckenInFließrichtung).Distinct().ToArray();

        public SelectionContainer SelectionContainer => new SelectionContainer(_selectedTeilstrecken, _selectedFließwege, _selectedBauteile, null);

        public void ClearSelection()
        {
            SetSelection(Array.Empty<IRohrnetzBauteil>(), Array.Empty<Teilstrecke>(), Array.Empty<ITeilstreckenFolge>());
        }

        /// <summary>
        /// Component mode selects the components of the handles, section mode the sections that
        /// hold them and flow path mode the first flow path that holds all of them (else their
        /// sections). With respectExistingSelection the new ones are added to the current ones.
        /// </summary>
        public void SelectComponents(IEnumerable<string> handles, DpniSelectionMode selectionMode, bool respectExistingSelection)
        {
            var handleSet = new HashSet<string>(handles ?? Enumerable.Empty<string>());
            var teilstrecken = AlleTeilstrecken();
            var bauteile = teilstrecken.SelectMany(ts => ts.Bauteile).Distinct().Where(b => handleSet.Contains(b.HauptBauteil.ObjectId)).ToArray();
            var bauteilTeilstrecken = teilstrecken.Where(ts => ts.Bauteile.Any(b => handleSet.Contains(b.HauptBauteil.ObjectId))).ToArray();

            IEnumerable<Teilstrecke> newTeilstrecken = Array.Empty<Teilstrecke>();
            IEnumerable<ITeilstreckenFolge> newFließwege = Array.Empty<ITeilstreckenFolge>();
            if (selectionMode == DpniSelectionMode.Section)
            {
                newTeilstrecken = bauteilTeilstrecken;
            }
            else if (selectionMode == DpniSelectionMode.Flowpath && handleSet.Any())
            {
                var fließweg = TryGetFirstFließwegMitAllenHandles(AuslegungsErgebnis?.TeilstreckenFolgen, handleSet);
                if (fließweg != null)
                {
                    newFließwege = new[] { fließweg };
                }
                else
                {
                    newTeilstrecken = bauteilTeilstrecken;
                }
            }

            if (respectExistingSelection)
            {
                SetSelection(_selectedBauteile.Union(bauteile), _selectedTeilstrecken.Union(newTeilstrecken), _selectedFließwege.Union(newFließwege));
            }
            else
            {
                SetSelection(bauteile, newTeilstrecken, newFließwege);
            }
        }

        /// <summary>
        /// Selected components, sections and flow paths take precedence over the default ones.
        /// </summary>
        public IReadOnlyDictionary<string, HighlightType> GetCurrentSelection()
        {
            var result = GetSelectedHandles();
            foreach (var entry in _defaultComponents.Where(e => !result.ContainsKey(e.Key)))
            {
                result.Add(entry.Key, entry.Value);
            }

            return result;
        }

        /// <summary>
        /// Highlights all components of the current network with the given level, beneath the
        /// selection.
        /// </summary>
        public void SelectDefaultComponents(HighlightType type)
        {
            var result = new Dictionary<string, HighlightType>();
            Add(result, AlleTeilstrecken().SelectMany(ts => ts.Bauteile), type);
            _defaultComponents = result;
            OnComponentsHighlighted();
        }

        /// <summary>
        /// The first flow path whose sections hold a component of every handle; null when there is
        /// none or no flow paths are given.
        /// </summary>
        public static ITeilstreckenFolge TryGetFirstFließwegMitAllenHandles(IEnumerable<ITeilstreckenFolge> fließwege, IEnumerable<string> handles)
        {
            var handleArray = handles.ToArray();
            return fließwege?.FirstOrDefault(fw =>
            {
                var fließwegHandles = new HashSet<string>(fw.TeilstreckenInFließrichtung.SelectMany(ts => ts.Bauteile).Select(b => b.HauptBauteil.ObjectId));
                return handleArray.All(fließwegHandles.Contains);
            });
        }

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private static void Add(Dictionary<string, HighlightType> result, IEnumerable<IRohrnetzBauteil> bauteile, HighlightType type)
        {
            // Generated components have no drawing handle of their own.
            foreach (var handle in bauteile.Where(b => !b.IstGeneriertesBauteil).Select(b => b.HauptBauteil.ObjectId).Where(h => !string.IsNullOrEmpty(h)))
            {
                if (!result.ContainsKey(handle))
                {
                    result.Add(handle, type);
                }
            }
        }

        private Dictionary<string, HighlightType> GetSelectedHandles()
        {
            var result = new Dictionary<string, HighlightType>();
            Add(result, _selectedBauteile, HighlightType.Level1);
            Add(result, _selectedTeilstrecken.SelectMany(ts => ts.Bauteile), HighlightType.Level2);
            Add(result, SelectedFließwegTeilstrecken.SelectMany(ts => ts.Bauteile), HighlightType.Level3);
            return result;
        }

        private Teilstrecke[] AlleTeilstrecken()
        {
            return (AuslegungsErgebnis?.AlleTeilstrecken ?? TeilstreckenModell?.AlleTeilstrecken ?? Enumerable.Empty<Teilstrecke>()).ToArray();
        }

        private void SetSelection(IEnumerable<IRohrnetzBauteil> bauteile, IEnumerable<Teilstrecke> teilstrecken, IEnumerable<ITeilstreckenFolge> fließwege)
        {
            _selectedBauteile = bauteile?.ToArray() ?? Array.Empty<IRohrnetzBauteil>();
            _selectedTeilstrecken = teilstrecken?.ToArray() ?? Array.Empty<Teilstrecke>();
            _selectedFließwege = fließwege?.ToArray() ?? Array.Empty<ITeilstreckenFolge>();
            OnPropertyChanged(nameof(SelectedBauteile));
            OnPropertyChanged(nameof(SelectedTeilstrecken));
            OnPropertyChanged(nameof(SelectedFließwege));
            OnPropertyChanged(nameof(SelectedFließweg));
            OnPropertyChanged(nameof(SelectedFließwegTeilstrecken));
            OnPropertyChanged(nameof(SelectionContainer));
            OnComponentsHighlighted();
            Zoom();
        }

        /// <summary>
        /// Raised on the UI thread because handlers update the drawing highlight.
        /// </summary>
        private void OnComponentsHighlighted()
        {
            var selection = GetCurrentSelection();
            ThreadingHelper.InvokeInUiThread(() => ComponentsHighlighted?.Invoke(this, new ComponentsHighlightEventArgs(selection)));
        }

        private void Zoom()
        {
            if (IsZoomEnabled && ZoomHandlesFunc != null)
            {
                // Only the selection is zoomed to, not the default components.
                var handles = GetSelectedHandles().Keys.ToArray();
                if (handles.Any())
                {
                    ZoomHandlesFunc(handles);
                }
            }
        }

        /// <summary>
        /// Switches zooming off until disposed, so that setting the selection (as a view's binding
        /// writes it back) does not move the drawing.
        /// </summary>
        public sealed class WithDisabledZoom : IDisposable
        {
            private readonly Selection _selection;
            private readonly bool _wasEnabled;

            public WithDisabledZoom(Selection selection)
            {
                _selection = selection;
                _wasEnabled = selection.IsZoomEnabled;
                selection.IsZoomEnabled = false;
            }

            public void Dispose()
            {
                _selection.IsZoomEnabled = _wasEnabled;
            }
        }
    }
}
