/*
 * Shared base for perspectives that mirror the DPNI selection into BricsCAD. Activation subscribes
 * to the highlight event of this perspective's selection object, to DPNI component changes and to
 * editor selection, regenerates, then accentuates the current selection; deactivation unsubscribes
 * and removes accentuation. Entities picked in BricsCAD become handle strings, go to the DPNI
 * selection through SelectComponents with a mode chosen by perspective, and the native pick set is
 * then cleared. Highlight changes come back through ComponentsHighlighted and are drawn as
 * coloured outlines, while component changes reported by DPNI are written into the entity's binary
 * extended data.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Input;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.Calculation.Ui.Extensions;
using Talrovel.Core.Dpni.Contracts;
using Talrovel.Core.Dpni.Contracts.Ui;
using Talrovel.Dpni.BricsCad.Controllers.Accentuation;
using Talrovel.Dpni.BricsCad.Controllers.Layers;
using Talrovel.Dpni.BricsCad.Sections;
using Talrovel.Dpni.BricsCad.ViewModels;

using Bricscad.EditorInput;

using Teigha.DatabaseServices;

namespace Talrovel.Dpni.BricsCad.Controllers.Perspektives
{
    public abstract class EditCalculateSimulateBehaviour : PerspektiveBehaviour
    {
        /// <summary>
        /// Every HighlightType passed to HighlightComponents must be a key here, or the indexer
        /// throws KeyNotFoundException.
        /// </summary>
        private static readonly Dictionary<HighlightType, Color> LevelColors = new Dictionary<HighlightType, Color>
        {
            { HighlightType.Level3, Color.Orange },
            { HighlightType.Level2, Color.DodgerBlue },
            { HighlightType.Level1, Color.Magenta },
            { HighlightType.GrayedOut, Color.DarkGray },
        };

        private readonly Editor _editor;

        /// <summary>
        /// When false, Level3 entries are left out of the accentuation and picks outside Edit
        /// select by component instead of by flow path.
        /// </summary>
        protected abstract bool CanSelectFließwege { get; }

        /// <summary>
        /// Read at each pick and handed to SelectAndZoomComponents as the extend-selection flag.
        /// </summary>
        protected abstract bool ExtendOldSelection { get; }

        public EditCalculateSimulateBehaviour(DocumentViewModel documentViewModel, IDpniTradeItem dpniTradeItem, LayerSettingsController layerSettingsController, Core.Calculation.Ui.PerspectiveType perspectiveType)
            : base(documentViewModel, dpniTradeItem, layerSettingsController, perspectiveType)
        {
            _editor = PerspektiveDocument.Editor;
        }

        protected virtual void RegisterEvents()
        {
            // Without a trade item only the editor selection handler is attached.
            if (DpniTradeItem != null)
            {
                GetSelectionObject().ComponentsHighlighted += DpniUi_ComponentsHighlighted;
                DpniTradeItem.Dpni.ComponentChanged += Dpni_ComponentChanged;
            }

            _editor.SelectionAdded += EditorSelectionAdded;
        }

        private IDpniSelection GetSelectionObject()
        {
            return DpniTradeItem.DpniUi.GetSelectionObject(PerspectiveType);
        }

        protected virtual void UnRegisterSelectionEvents()
        {
            _editor.SelectionAdded -= EditorSelectionAdded;

            if (DpniTradeItem != null)
            {
                DpniTradeItem.Dpni.ComponentChanged -= Dpni_ComponentChanged;
                GetSelectionObject().ComponentsHighlighted -= DpniUi_ComponentsHighlighted;
            }
        }

        public override void OnActivate(Perspektive previousPerspective, Perspektive currentPerspective)
        {
            SendEscapeToCommandLine();
            RegisterEvents();

            PerspektiveDocument.Editor.Regen();

            var currentSelection = GetSelectionObject().GetCurrentSelection();
            HighlightComponents(currentSelection);
        }

        private void HighlightComponents(IReadOnlyDictionary<string, HighlightType> currentSelection)
        {
            var allComponentAccentuations = new Dictionary<string, AccentuationItem>();
            foreach (var selectedObject in currentSelection)
            {
                // Example: with CanSelectFließwege false, the selection {A: Level1, B: Level3}
                // accentuates only A, in magenta.
                if (!CanSelectFließwege && selectedObject.Value == HighlightType.Level3)
                    continue;

                var componentHandle = selectedObject.Key;
                var accentuationItem = new AccentuationItem(LevelColors[selectedObject.Value], LineWeight.LineWeight040, 0);

                allComponentAccentuations.Add(componentHandle, accentuationItem);
            }

            // With no accentuation controller the items are not applied, but the regen still runs.
            DocumentViewModel.AccentuationController?.SetAccentuationItems(allComponentAccentuations);
            PerspektiveDocument.Editor.Regen();
        }

        public override void OnDeactivate()
        {
            UnRegisterSelectionEvents();

            DocumentViewModel.AccentuationController?.RemoveAccentuationItems();
        }

        private void Dpni_ComponentChanged(object sender, string handle)
        {
            // The using block ends the IgnoreObjectModifySection even if reading or updating the
            // data throws.
            using (new IgnoreObjectModifySection(DocumentViewModel))
            {
                byte[] data = DpniTradeItem.Dpni.GetComponentData(handle);

                byte[] newData = DpniTradeItem.Dpni.UpdateComponentData(handle, data);
                // If the handle has no CAD object, the updated data is computed but not stored
                // anywhere.
                CadGraphicObject cadObject = DocumentViewModel.Editor.Drawing.CadObjects.TryGetCadObject((CadHandle)handle);
                if (cadObject != null)
                {
                    // The bytes returned by UpdateComponentData replace the entity's data under
                    // EntityDataId, and Update(cadObject, true) then writes the object back.
                    cadObject.XDaten[CadGraphicObject.EntityDataId].SetBinaryData(newData);
                    DocumentViewModel.Editor.Drawing.CadObjects.Update(cadObject, true);
                }
            }
        }

        private void DpniUi_ComponentsHighlighted(object sender, ComponentsHighlightEventArgs e)
        {
            HighlightComponents(e.HighlightedComponents);
        }

        private void EditorSelectionAdded(object sender, SelectionAddedEventArgs args)
        {
            // While DisableSelectionEvents is set, picks are ignored and the BricsCAD selection is
            // not cleared.
            if (DisableSelectionEvents)
                return;

            using (Transaction transaction = PerspektiveDocument.TransactionManager.StartTransaction())
            {
                ObjectId[] addedIds = args.AddedObjects.GetObjectIds();
                // These early returns leave from inside the using block, so the transaction is
                // disposed without a commit and the implied selection is not reset.
                if (addedIds == null)
                    return;

                if (!addedIds.Any())
                    return;

                List<string> componentHandlesToSelect = new List<string>();

                foreach (ObjectId addedId in addedIds)
                {
                    using (var dbObject = transaction.GetObject(addedId, OpenMode.ForRead) as Entity)
                    {
                        // Added objects that are not entities are skipped; each entity contributes
                        // its handle in string form.
                        if (dbObject == null)
                            continue;

                        string handle = dbObject.ObjectId.Handle.ToString();
                        componentHandlesToSelect.Add(handle);
                    }
                }

                // Edit always selects by section; otherwise a perspective with CanSelectFließwege
                // true, such as Calculate, selects by flow path, and one with it false selects by
                // component.
                var mode = PerspectiveType == Core.Calculation.Ui.PerspectiveType.Edit ? DpniSelectionMode.Section : CanSelectFließwege ? DpniSelectionMode.Flowpath : DpniSelectionMode.Component;
                SelectComponents(componentHandlesToSelect, mode, ExtendOldSelection);

                transaction.Commit();
            }

            // reset selection in bricscad
            _editor.SetImpliedSelection(new ObjectId[] { });
        }

        protected virtual void SelectComponents(IEnumerable<string> handles, DpniSelectionMode selectionMode, bool respectExistingSelection)
        {
            // Overrides can filter the handles before calling this; this version selects and zooms
            // through the view model, using the selection object for this perspective type.
            DocumentViewModel.SelectAndZoomComponents(GetSelectionObject(), handles, selectionMode, ExtendOldSelection);
        }
    }
}
