/*
 * Moves flagged pipe graphics to the ventilation layer "DEND_LT". Execute first switches the UI to
 * the drawing perspective and then looks up each handle from "ids" in the drawing. CAD lines are
 * moved only if they currently sit on one of the listed layers, while block references are moved
 * whatever their layer. All changes happen in one CAD transaction, and after the commit a redraw
 * is requested and the problem is marked solved.
 */
using System.Linq;
using Talrovel.Common.QuickFixes.Implementation;
using Talrovel.Core.QuickFixes.Properties;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.Hydraulic.UI.Common.Views.Services;
using Talrovel.Messages.Services.Solutions;

namespace Talrovel.Core.QuickFixes.CadApi.QuickFixes
{
    [ApplyQuickfixTo("SwitchSw2Lt", false)]
    internal class SwitchSw2LtQuickfix : QuickFix
    {
        private readonly IDrawing _drawing;
        private readonly ICadEditor _cadEditor;
        private readonly IPerspectiveSelectionService _perspectiveSelectionService;

        /// <summary>
        /// Target layer for every object that gets moved.
        /// </summary>
        private readonly string _lüftungslayer;

        // Layer that are considered when switching between Layers
        private static readonly string[] ZuErfassendeLayer = { "DEND_AMW", "DEND_DR", "DEND_NE", "DEND_NEDR", "DEND_RW", "DEND_RW_G", "DEND_RWDR", "DEND_SW", 
            "DEND_SW_G", "DEND_OBJ_AW", "DEND_OBJ", "DEND_LT", "DEND_FT", "DEND_VAC" };

        /// <inheritdoc />
        public override string Text => Resources.SwitchSw2LtQuickfix_Ändern;

        /// <inheritdoc />
        public override string Description => Resources.SwitchSw2LtQuickfix_Teilstreckentyp_in_Lüftung_ändern;

        public SwitchSw2LtQuickfix(ICadEditor cadEditor, IPerspectiveSelectionService perspectiveSelectionService)
        {
            _drawing = cadEditor.Drawing;
            _cadEditor = cadEditor;
            _perspectiveSelectionService = perspectiveSelectionService;

            // Single throws if "DEND_LT" is missing from the list or appears more than once, so
            // the target layer is always a member of ZuErfassendeLayer.
            _lüftungslayer = ZuErfassendeLayer.Single(l => l == "DEND_LT");
        }

        public override void Execute(object parameter)
        {
            _perspectiveSelectionService.ActivateDrawingPerspective();

            var entitiesToReplace = Converter.IdsFromString(GetSolutionParameter("ids"));

            using (var t = new CadTransaction(_drawing))
            {
                foreach (var handle in entitiesToReplace)
                {
                    // A handle without a CAD object yields null, which matches neither type test
                    // below, so that handle is skipped.
                    var cadObject = _drawing.CadObjects.TryGetCadObject(handle);
                    if (cadObject is CadLine cadLine)
                    {
                        ChangeCadLineToLayer(cadLine, _lüftungslayer);
                    }

                    if (cadObject is CadBlockReference cadBlockReference)
                    {
                        ChangeBlockReferenceToLayer(cadBlockReference, _lüftungslayer);
                    }
                }
                t.CommitTransaction();
            }

            _cadEditor.RequestRedraw();
            HasProblemBeenSolved = true;
        }

        private void ChangeBlockReferenceToLayer(CadBlockReference cadBlockReference, string layer)
        {
            // No layer check here, unlike for lines: every block reference found is reassigned.
            cadBlockReference.LayerID = layer;
            _drawing.CadObjects.Update(cadBlockReference);
        }

        private void ChangeCadLineToLayer(CadLine cadline, string layer)
        {
            // Lines on a layer outside the list stay where they are; a line already on DEND_LT is
            // reassigned to the same layer and updated.
            if (ZuErfassendeLayer.Contains(cadline.LayerID))
            {
                cadline.LayerID = layer;
                _drawing.CadObjects.Update(cadline);
            }
        }
    }
}
