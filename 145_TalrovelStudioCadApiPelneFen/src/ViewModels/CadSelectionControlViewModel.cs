/*
 * Hosts a VectorDraw document for a selection view, opening or clearing drawings, hiding named
 * layers, zooming and restyling figures picked by handle string. HighlightHandles saves each
 * figure's pen colour, line type and line weight in a VDrawFormat keyed by handle before restyling
 * it, so UnHighlightFigure and ClearAllHightlights can write that style back. Clear forgets saved
 * styles and the last highlighted handles without applying anything, and it runs after every open
 * and close. The view reports picks through OnCadControlSelectionChanged, which filters them
 * against the last highlighted handles and raises CadControlChangedSelectionEvent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using VectorDraw.Professional.ActionUtilities;
using VectorDraw.Professional.Components;
using VectorDraw.Professional.Constants;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdPrimaries;
using Talrovel.Studio.CadApi.PelneFen.ViewModels.Events;
using Talrovel.Studio.CadApi.VectorDrawProvider.ExtensionMethods;
using VectorDraw.Professional.vdObjects;
using Talrovel.Common.ViewModels;
using Talrovel.Ui.Wpf.ViewModels;

namespace Talrovel.Studio.CadApi.PelneFen.ViewModels
{
    public class CadSelectionControlViewModel : TalrovelDialogViewModel
    {
        /// <summary>
        /// Flags combine: HighlightEffect sets each figure's HighLight flag, and Additive keeps
        /// figures that drop out of a new highlight set restyled instead of restoring them.
        /// </summary>
        [Flags]
        public enum HighlightOptions
        {
            None = 0,
            HighlightEffect = 1,
            Additive = 2
        }

        public delegate void SampleEventHandler(object sender, CadControlChangedSelectionEventArgs e);

        /// <summary>
        /// Handles from the last HighlightHandles call, stored by reference, so a lazy query passed
        /// in is evaluated again on each later use.
        /// </summary>
        private IEnumerable<string> _existingSelection = new List<string>();
        /// <summary>
        /// Once set, selection changes are reported without removing handles already highlighted;
        /// nothing resets it.
        /// </summary>
        private bool _ignoreExistingSelection;
        private bool _isShowMirrored;
        /// <summary>
        /// A figure's style before restyling, keyed by handle string; an entry exists only while
        /// that figure is restyled, and UnHighlightFigure needs it to be present.
        /// </summary>
        private Dictionary<string, VDrawFormat> _originalFormat = new Dictionary<string, VDrawFormat>();
        public List<vdFigure> SelectionFigures { get; set; } = new List<vdFigure>();
        public IEnumerable<string> HiddenLayerNames { get; set; } = new List<string>();

        /// <summary>
        /// Creates its own document so one exists before any view attaches to it.
        /// </summary>
        public CadSelectionControlViewModel()
        {
            var docComponent = new vdDocumentComponent();
            VdDocument = docComponent.Document;
            VdDocument.ActiveLayOut.BkColorEx = System.Drawing.Color.White;
            Clear();
        }

        /// <summary>
        /// Only a real change acts, switching between the bottom and top 3D views and then
        /// refitting.
        /// </summary>
        public bool IsShowMirrored
        {
            get { return _isShowMirrored; }
            set
            {
                if (_isShowMirrored != value)
                {
                    _isShowMirrored = value;
                    if (_isShowMirrored)
                        vdCommandAction.View3D_VBottom(VdDocument);
                    else
                        vdCommandAction.View3D_VTop(VdDocument);
                    ZoomExtents();
                }
            }
        }

        public vdDocument VdDocument { get; }

        public bool IsLocked { get; set; }

        public void SetSelectionChangedModeToIgnoreExistingSelection()
        {
            _ignoreExistingSelection = true;
        }

        private void Clear()
        {
            _existingSelection = new List<string>();
            _originalFormat = new Dictionary<string, VDrawFormat>();
            SelectionFigures.Clear();
        }

        /// <summary>
        /// HiddenLayerNames must be set before this call to take effect; styles saved for the
        /// previous drawing are dropped by Clear without being written back.
        /// </summary>
        public void OpenDrawing(string fileName)
        {
            VdDocument.Open(fileName);
            VdDocument.ShowUCSAxis = false;
            VdDocument.GridMode = false;
            VdDocument.SnapMode = false;
            VdDocument.GlobalRenderProperties.CrossSize = 6;
            VdDocument.ActiveLayOut = VdDocument.Model;
            VdDocument.ActiveLayOut.BkColorEx = System.Drawing.Color.White;
            HideHiddenLayers();
            ZoomExtents();
            Clear();
        }

        public void CloseDrawing()
        {
            VdDocument.ClearAll();
            VdDocument.ActiveLayOut.BkColorEx = System.Drawing.Color.White;
            Clear();
        }

        /// <summary>
        /// Names not found in the drawing are skipped.
        /// </summary>
        private void HideHiddenLayers()
        {
            foreach(var hiddenLayerName in HiddenLayerNames)
            {
                var layer = VdDocument.Layers.FindName(hiddenLayerName);
                if (layer != null)
                    layer.On = false;
            }
        }

        /// <summary>
        /// Fits the drawing, rescales it by a fixed factor, then forces a full redraw.
        /// </summary>
        public void ZoomExtents()
        {
            VdDocument.ActiveLayOut.ZoomExtents();
            VdDocument.ActiveLayOut.ZoomScale(1.1);
            VdDocument.Redraw(true);
        }

        /// <summary>
        /// Unlike ZoomExtents, this applies no extra scaling, and it turns the UCS axis on only
        /// after the redraw.
        /// </summary>
        public void ShowUcsIcon()
        {
            VdDocument.ActiveLayOut.ZoomExtents();
            VdDocument.Redraw(true);
            VdDocument.ShowUCSAxis = true;
        }

        public event SampleEventHandler CadControlChangedSelectionEvent;

        /// <summary>
        /// Affects only entities of the active layout that are figures; nothing is saved in
        /// _originalFormat, so a later highlight records this recoloured style as the original.
        /// </summary>
        public void SetAllCadEtitiesToUniqueColor(short cadColorIndex)
        {
            foreach (var figure in VdDocument.ActiveLayOut.Entities.OfType<vdFigure>())
            {
                figure.PenColor.ByColorIndex = true;
                figure.PenColor.ColorIndex = cadColorIndex;
                figure.LineWeight = VdConstLineWeight.LW_20;
                figure.Update();
            }
            VdDocument.Redraw(false);
        }

        /// <summary>
        /// Runs two passes. First, handles highlighted last time but missing from the new set get
        /// the same HighLight flag and, unless Additive is set, their saved style back. Second,
        /// every new handle that resolves to a figure is saved (first time only) and restyled, and
        /// SelectionFigures is rebuilt from them. Example with previous {A,B}, new {B,C} and no
        /// options: A is restored and forgotten, B keeps its first saved style and takes the new
        /// colour, and C is saved and restyled.
        /// </summary>
        public void HighlightHandles(IEnumerable<string> newHandlesToHighLight, System.Drawing.Color color, HighlightOptions options = HighlightOptions.None)
        {
            var highlight = options.HasFlag(HighlightOptions.HighlightEffect);
            var additive = options.HasFlag(HighlightOptions.Additive);

            foreach (var existingHandle in _existingSelection)
            {
                // Contains enumerates the incoming sequence once for each previous handle.
                if (!newHandlesToHighLight.Contains(existingHandle))
                {
                    var figure = VdDocument.TryGetFigure<vdFigure>(existingHandle);
                    if (figure != null)
                    {
                        figure.HighLight = highlight;
                        if (!additive)
                            UnHighlightFigure(figure);
                    }
                }                   
            }

            // Handles that resolve to no figure still go into _existingSelection but not into
            // SelectionFigures.
            SelectionFigures.Clear();
            foreach (var newHandle in newHandlesToHighLight)
            {
                var figure = VdDocument.TryGetFigure<vdFigure>(newHandle);
                if (figure != null)
                {
                    SelectionFigures.Add(figure);
                    figure.HighLight = highlight;
                    HighlightFigure(figure, color);
                }
            }
           
            // Replaced even in Additive mode, so figures dropped then stay restyled until
            // ClearAllHightlights.
            _existingSelection = newHandlesToHighLight;
            VdDocument.Redraw(true);            
        }

        /// <summary>
        /// The original is saved only on the first restyle, so repeated highlights never overwrite
        /// it with a highlight style; with Color.Empty the new format gets no pen colour.
        /// </summary>
        private void HighlightFigure(vdFigure figure, System.Drawing.Color color)
        {
            var handle = figure.Handle.ToStringValue();
            if (!_originalFormat.ContainsKey(handle))
            {
                var originalFormat = new VDrawFormat(figure);
                _originalFormat.Add(handle, originalFormat);
            }
            var newFormat = new VDrawFormat
            {
                LineType = GetContinuousType(),
                LineWight = VdConstLineWeight.LW_100
            };
            if (color != System.Drawing.Color.Empty)
                newFormat.PenColor = new vdColor(color);
            newFormat.SetFigureToThisFormat(figure);
        }

        /// <summary>
        /// Writes back every saved style whose handle still resolves, then Clear empties the saved
        /// styles, the last handles and SelectionFigures; HighLight flags are left as they are.
        /// </summary>
        public void ClearAllHightlights()
        {
            foreach (var kvp in _originalFormat)
            {
                var handle = kvp.Key;
                var format = kvp.Value;

                var figure = VdDocument.TryGetFigure<vdFigure>(handle);
                if (figure != null)
                    format.SetFigureToThisFormat(figure);
            }
            Clear();
        }

        /// <summary>
        /// Throws KeyNotFoundException if no style was saved for the handle; removing the entry
        /// lets a later highlight save a fresh original.
        /// </summary>
        private void UnHighlightFigure(vdFigure figure)
        {
            var handle = figure.Handle.ToStringValue();
            _originalFormat[handle].SetFigureToThisFormat(figure);
            _originalFormat.Remove(handle);
        }

        /// <summary>
        /// Looks up the name as written, then upper-cased, then lower-cased; returns null when none
        /// match, and HighlightFigure assigns that null as the line type.
        /// </summary>
        private vdLineType GetContinuousType()
        {
            const string continuous = "Solid";
            var type = VdDocument.LineTypes.FindName(continuous)
                       ?? VdDocument.LineTypes.FindName(continuous.ToUpper())
                       ?? VdDocument.LineTypes.FindName(continuous.ToLower());
            return type;
        }

        /// <summary>
        /// Unless the ignore mode is on, a selection reports only handles not already highlighted:
        /// with existing {A,B} and new {B,C} it reports {C}. Deselections pass the full list. The
        /// result is materialised with ToList before the event is raised, and nothing is raised
        /// without subscribers.
        /// </summary>
        public void OnCadControlSelectionChanged(IEnumerable<string> newSelection, bool isDeselection)
        {
            var changedSelection = _ignoreExistingSelection 
                ? newSelection 
                : isDeselection
                    ? newSelection
                    : newSelection.Except(_existingSelection);
            if (CadControlChangedSelectionEvent != null)
                CadControlChangedSelectionEvent(this,
                    new CadControlChangedSelectionEventArgs
                    {
                        ChangedSelection = changedSelection.ToList(),
                        IsDeselection = isDeselection
                    });
        }
    }

    /// <summary>
    /// Snapshot of a figure's pen colour, line type and line weight that can be written back onto a
    /// figure.
    /// </summary>
    public class VDrawFormat
    {
        /// <summary>
        /// Copied from the source figure's colour; left at their defaults when the parameterless
        /// constructor is used.
        /// </summary>
        private readonly vdColor.ColorType _penColorFlag;
        private readonly short _penColorIndex;

        public VDrawFormat()
        {
        }

        /// <summary>
        /// PenColor is a new vdColor built from the system colour and alpha and then given the
        /// original index and flag, so the snapshot holds its own colour object.
        /// </summary>
        public VDrawFormat(vdFigure figure)
        {
            _penColorIndex = figure.PenColor.ColorIndex;
            _penColorFlag = figure.PenColor.ColorFlag;
            PenColor = new vdColor(figure.PenColor.SystemColor, figure.PenColor.AlphaBlending);
            PenColor.ColorIndex = _penColorIndex;
            PenColor.ColorFlag = _penColorFlag;
            LineType = figure.LineType;
            LineWight = figure.LineWeight;
        }

        public vdColor PenColor { get; set; }
        public vdLineType LineType { get; set; }
        public VdConstLineWeight LineWight { get; set; }

        /// <summary>
        /// Index and flag are written onto the figure's current colour object before that object is
        /// replaced by PenColor; Update runs after every property is set.
        /// </summary>
        public void SetFigureToThisFormat(vdFigure figure)
        {
            figure.PenColor.ColorIndex = _penColorIndex;
            figure.PenColor.ColorFlag = _penColorFlag;
            figure.PenColor = PenColor;
            figure.LineType = LineType;
            figure.LineWeight = LineWight;
            figure.Update();
        }
    }
}
