/*
 * Connects a 3D plan view to the network, selection, accentuation and plane sources it is built
 * with, and exposes their state as bindable properties. The constructor applies the starting
 * perspective, subscribes to the source events and loads the plane list. Trade activation and
 * deactivation switch those subscriptions on and off. Each event becomes a PropertyChanged
 * notification, mostly for SelectedHandles, which the view reads as a map from handle to ARGB
 * colour. Outgoing selections and zooms are dropped while no valid perspective is active or while
 * a selection is still being forwarded.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using Talrovel.Api.Upw;
using Talrovel.Core.CadCtrl;
using Talrovel.Core.Calculation.Contracts;
using Talrovel.Core.Calculation.Document.ExtensionMethods;
using Talrovel.Core.Calculation.Ui;
using Talrovel.Core.Drawing.Toolviews.Properties;
using Talrovel.Core.Dpni.Contracts;
using Talrovel.Core.Dpni.Contracts.Ui;

namespace Talrovel.Core.Drawing.Toolviews.Plan3d
{
    internal class Plan3dViewViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Single-entry fallback, so the plane list is never empty before UpdatePlanes runs; it is
        /// also the first selected plane.
        /// </summary>
        private static readonly PlaneInfo DefaultPlaneInfo = new PlaneInfo(Resources.Plan3dView_DefaultPlaneInfo_All);

        private IReadOnlyCollection<PlaneInfo> _availablePlaneInfos = new[] {DefaultPlaneInfo};

        private PlaneInfo _selectedPlaneInfo = DefaultPlaneInfo;


        private readonly IDpniSelection _selectionObject;
        private readonly Action<IEnumerable<string>> _invokeZoomHandlesEvent;
        private readonly Action _zoomSelection;
        private readonly IDpni _dpni;
        private readonly IDpniUi _dpniUi;
        private PerspectiveType _currentPerspective;
        private readonly ICalculationDocument _dpniDocument;
        private bool _isGrayoutAnalysisPerspectiveActive;
        /// <summary>
        /// Map from handle to colour taken from the last accentuation event; while non-null it
        /// replaces the live selection in SelectedHandles.
        /// </summary>
        private IReadOnlyDictionary<string, int> _accentuations;
        /// <summary>
        /// Set while SelectComponents forwards a selection, so a SelectComponents or ZoomHandles
        /// call made during that forwarding is ignored.
        /// </summary>
        private bool _isRecursiveCall;
        private bool _isSubscribing;

        public UpwDocument UpwDocument => _dpni.Network;

        private bool IsValidPerspectiveActive => IsValidPerspective(_currentPerspective);

        public static bool IsValidPerspective(PerspectiveType perspectiveType)
        {
            return perspectiveType != PerspectiveType.None;
        }
        public IReadOnlyDictionary<string, int> SelectedHandles
        {
            get
            {
                if (IsGrayoutAnalysisPerspectiveActive || _accentuations != null)
                {
                    return _accentuations;
                }

                // Otherwise the current selection is coloured: Normal highlights are kept only
                // where CanSelectFließwege holds, and Convert maps each type to a colour, for
                // example Hydraulic_Analysis to the ARGB value of DodgerBlue.
                return _selectionObject.GetCurrentSelection()
                    .Where(c => c.Value != HighlightType.Normal || CanSelectFließwege)
                    .ToDictionary(x => x.Key, x => Convert(x.Value));
            }
        }

        public void SelectComponents(IEnumerable<string> selectedHandles, bool isDeselection = false)
        {
            if (!IsValidPerspectiveActive || _isRecursiveCall)
            {
                return;
            }
            try
            {
                _isRecursiveCall = true;

                // A null handle list becomes an empty array, so the selection object and the zoom
                // callback always get a non-null array.
                var selection = selectedHandles?.ToArray() ?? Array.Empty<string>();
                // The mode follows the perspective: TransitAndEndpoints where CanSelectFließwege
                // holds, Endpoints for HydraulicAnalysis, and Normal otherwise.
                _selectionObject.SelectComponents(selection,
                    CanSelectFließwege ? DpniSelectionMode.TransitAndEndpoints :
                    _currentPerspective == PerspectiveType.HydraulicAnalysis ? DpniSelectionMode.Endpoints : DpniSelectionMode.Normal, isDeselection);
                _invokeZoomHandlesEvent(selection);

                OnPropertyChanged(nameof(SelectedHandles));
            }
            finally
            {
                // The reset sits in finally, so an exception from the selection object or the zoom
                // callback cannot block later selections and zooms.
                _isRecursiveCall = false;
            }
        }

        /// <summary>
        /// Runs the given zoom only under the same guards as SelectComponents, so a zoom requested
        /// while a selection is being forwarded is skipped.
        /// </summary>
        public void ZoomHandles(Action zoomHandles)
        {
            if (!IsValidPerspectiveActive || _isRecursiveCall)
            {
                return;
            }

            zoomHandles();
        }
        public IReadOnlyCollection<PlaneInfo> AvailablePlaneInfos
        {
            get => _availablePlaneInfos;
            set
            {
                _availablePlaneInfos = value;
                OnPropertyChanged();
            }
        }

        public PlaneInfo SelectedPlaneInfo
        {
            get => _selectedPlaneInfo;
            set
            {
                _selectedPlaneInfo = value;
                OnPropertyChanged();
            }
        }

        public bool IsGrayoutAnalysisPerspectiveActive
        {
            get => _isGrayoutAnalysisPerspectiveActive;
            set
            {
                if (_isGrayoutAnalysisPerspectiveActive != value)
                {
                    _isGrayoutAnalysisPerspectiveActive = value;
                    OnPropertyChanged();
                }
            }
        }

        public ZoomMode SelectedZoomMode { get; set; } = ZoomMode.Extents;

        /// <summary>
        /// The perspective state is set before subscribing, and the plane list is loaded last,
        /// which raises its own change notifications.
        /// </summary>
        public Plan3dViewViewModel(IDpni dpni, IDpniUi dpniUi, PerspectiveType currentPerspective, ICalculationDocument dpniDocument, IDpniSelection selectionObject, Action<IEnumerable<string>> invokeZoomHandlesEvent, Action zoomSelection)
        {
            _selectionObject = selectionObject;
            _invokeZoomHandlesEvent = invokeZoomHandlesEvent;
            _zoomSelection = zoomSelection;
            _dpni = dpni;
            _dpniUi = dpniUi;
            _dpniDocument = dpniDocument;
            OnPerspectiveChanged(currentPerspective);
            Subscribe();
            UpdatePlanes();
        }
        /// <summary>
        /// Subscribe does not check for existing handlers, so each call without an
        /// OnTradeDeactivation in between attaches every handler once more.
        /// </summary>
        public void OnTradeActivation()
        {
            Subscribe();
        }

        public void OnTradeDeactivation()
        {
            Unsubscribe();
        }

        private void Subscribe()
        {
            _dpni.NetworkChanged += Dpni_NetworkChanged;
            _selectionObject.ComponentsHighlighted += Selection_ComponentsHighlighted;
            _dpniUi.AccentuateComponents += DpniUi_AccentuateComponents;
            _dpniDocument.PlanesChanged += _dpniDocument_PlanesChanged;
            _isSubscribing = true;
        }

        private void Unsubscribe()
        {
            _dpni.NetworkChanged -= Dpni_NetworkChanged;
            _selectionObject.ComponentsHighlighted -= Selection_ComponentsHighlighted;
            _dpniUi.AccentuateComponents -= DpniUi_AccentuateComponents;
            _dpniDocument.PlanesChanged -= _dpniDocument_PlanesChanged;
            _isSubscribing = false;
        }

        /// <summary>
        /// The map is stored as received, and the view is told to read SelectedHandles again.
        /// </summary>
        private void DpniUi_AccentuateComponents(object sender, ComponentsAccentuationEventArgs e)
        {
            _accentuations = e.ComponentAccentuations;
            OnPropertyChanged(nameof(SelectedHandles));
        }

        /// <summary>
        /// Works in two phases. Leaving a valid perspective resets accentuations to an empty map.
        /// Entering one clears them to null, except for Analyse_Gefaelle, and sets the grayout
        /// flag. Example: going from HydraulicAnalysis to Analyse_Gefaelle leaves an empty map with
        /// grayout on, so no handles are coloured until an accentuation arrives.
        /// </summary>
        public void OnPerspectiveChanged(PerspectiveType newPerspective, bool invokeOnPropertyChanged = true)
        {
            if (IsValidPerspectiveActive)
            {
                _accentuations = new Dictionary<string, int>();
                if (invokeOnPropertyChanged)
                {
                    OnPropertyChanged(nameof(SelectedHandles));
                }
            }

            _currentPerspective = newPerspective;

            if (IsValidPerspectiveActive)
            {
                if (newPerspective != PerspectiveType.Analyse_Gefaelle)
                {
                    _accentuations = null;
                }

                // This setter raises its own PropertyChanged when the value flips, even when
                // invokeOnPropertyChanged is false.
                IsGrayoutAnalysisPerspectiveActive = newPerspective == PerspectiveType.Analyse_Gefaelle;

                if (invokeOnPropertyChanged)
                {
                    OnPropertyChanged(nameof(SelectedHandles));
                }
            }
        }

        private bool CanSelectFließwege => _currentPerspective == PerspectiveType.VersorgungsAnalyse || _currentPerspective == PerspectiveType.Analyse_WSP_AD;

        private void Selection_ComponentsHighlighted(object sender, ComponentsHighlightEventArgs e)
        {
            OnPropertyChanged(nameof(SelectedHandles));
            // Every highlight event also zooms the view through the injected callback, after the
            // colours are read again.
            _zoomSelection();
        }

        private void Dpni_NetworkChanged(object sender, UpwDocument e)
        {
            OnPropertyChanged(nameof(UpwDocument));
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private void _dpniDocument_PlanesChanged(object sender, EventArgs e)
        {
            UpdatePlanes();
        }

        private void UpdatePlanes()
        {
            AvailablePlaneInfos = _dpniDocument.Planes.ToPlaneInfos();
            // An empty plane collection keeps the previous selection. Otherwise every
            // PlanesChanged event resets the selection to the first plane.
            if (AvailablePlaneInfos.Any())
            {
                SelectedPlaneInfo = AvailablePlaneInfos.First();
            }
        }

        /// <summary>
        /// Gives each highlight type a fixed ARGB integer; any other value throws, and the
        /// exception comes out of the SelectedHandles getter.
        /// </summary>
        private static int Convert(HighlightType ht)
        {
            switch (ht)
            {
                case HighlightType.Normal:
                    return Color.Orange.ToArgb();
                case HighlightType.Hydraulic_Analysis:
                    return Color.DodgerBlue.ToArgb();
                case HighlightType.Supply_Analysis:
                    return Color.Magenta.ToArgb();
                case HighlightType.Gefaelle_Analysis:
                    return Color.DarkGray.ToArgb();
                default:
                    throw new ArgumentOutOfRangeException(nameof(ht), ht, null);
            }
        }
    }
}
