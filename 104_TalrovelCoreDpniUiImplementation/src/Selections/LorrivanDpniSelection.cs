using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Talrovel.Core.Dpni.Contracts;
using Talrovel.Core.Dpni.Contracts.Ui;
using Talrovel.Lorrivan.Simulation.SelectionModel;

namespace Talrovel.Core.Dpni.Ui.Implementation.Selections
{
    /// <summary>
    /// Bridges the LORRIVAN selection and the CAD drawing: the draw-off points of the chosen flushing
    /// step are highlighted and zoomed to, and CAD handles choose the first step that draws off at one
    /// of them. The hydraulic map's component ids are the drawing handles. The step is chosen on the UI
    /// thread (by the views, or by the trade UI loading a result there), so the highlight is raised directly.
    /// </summary>
    public class LorrivanDpniSelection : IDpniSelection
    {
        public LorrivanDpniSelection()
        {
            Selection.PropertyChanged += Selection_PropertyChanged;
        }

        public event EventHandler<ComponentsHighlightEventArgs> ComponentsHighlighted;

        public LorrivanSelection Selection { get; } = new LorrivanSelection();

        /// <summary>
        /// Switched off while a result loads, so that loading does not move the drawing.
        /// </summary>
        public bool IsZoomEnabled { get; set; } = true;

        public bool IsGrayoutEditedSectionsActive { get; set; }

        public bool IsGrayoutEditedGeometricSectionsActive { get; set; }

        public Action<IEnumerable<string>> ZoomHandlesFunc { get; set; }

        public IReadOnlyDictionary<string, HighlightType> GetCurrentSelection()
        {
            return (Selection.SelectedFlushingStepResult?.EndPointResults.Select(ep => ep.Id.Value) ?? Enumerable.Empty<string>())
                   .Distinct()
                   .ToDictionary(handle => handle, _ => HighlightType.Level1);
        }

        public void SelectComponents(IEnumerable<string> handles, DpniSelectionMode selectionMode, bool respectExistingSelection)
        {
            if (!IsZoomEnabled)
            {
                return;
            }

            var handleSet = new HashSet<string>(handles);
            var step = Selection.FlushingResults.FirstOrDefault(s => s.EndPointResults.Any(ep => handleSet.Contains(ep.Id.Value)));
            if (step == null)
            {
                return;
            }

            // The step follows the drawing, so the drawing is not zoomed back.
            IsZoomEnabled = false;
            try
            {
                Selection.SelectedFlushingStepResult = step;
            }
            finally
            {
                IsZoomEnabled = true;
            }
        }

        public void SelectDefaultComponents(HighlightType type)
        {
        }

        private void Selection_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName != nameof(LorrivanSelection.SelectedFlushingStepResult))
            {
                return;
            }

            var current = GetCurrentSelection();
            ComponentsHighlighted?.Invoke(this, new ComponentsHighlightEventArgs(current));
            if (IsZoomEnabled && ZoomHandlesFunc != null && current.Count > 0)
            {
                ZoomHandlesFunc(current.Keys.ToArray());
            }
        }
    }
}
