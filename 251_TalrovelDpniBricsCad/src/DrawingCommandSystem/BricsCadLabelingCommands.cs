/*
 * Registers BricsCAD command-line commands for labeling, each a thin handler that fetches the
 * active document's labeling functions and calls the matching method on them. The functions are
 * looked up anew on every command from MainControl's active document view model and unwrapped from
 * their BricsCAD adapter, so each command acts on whichever document is active when it runs.
 */
using Talrovel.Core.Beschriftung.Panel.DrawingFunctions;
using Talrovel.Dpni.BricsCad.Views.ToolPanels;
using Teigha.Runtime;

namespace Talrovel.Dpni.BricsCad.DrawingCommandSystem
{
    public static class BricsCadLabelingCommands
    {
        /// <summary>
        /// Yields null when there is no active document view model or its labeling functions are
        /// not a BricsCadLabelingFunctions; every handler below dereferences it without a check, so
        /// in that case the command throws a NullReferenceException.
        /// </summary>
        public static ILabelingFunctions LabelingFunctions => (MainControl.ActiveDocumentViewModel?.GetLabelingFunctions() as BricsCadLabelingFunctions)?.GetInternalLabelingFunctions();

        [CommandMethod("CreateIso")]
        public static void CreateIso()
        {
            LabelingFunctions.CreateIso();
        }

        [CommandMethod("CreateLegend")]
        public static void CreateLegend()
        {
            LabelingFunctions.CreateLegend();
        }

        [CommandMethod("DeleteLabel")]
        public static void DeleteLabel()
        {
            LabelingFunctions.DeleteLabel();
        }

        [CommandMethod("EditLabelingOfObject")]
        public static void EditLabelingOfObject()
        {
            LabelingFunctions.EditLabelingOfObject();
        }

        [CommandMethod("EditLabellingTemplates")]
        public static void EditLabellingTemplates()
        {
            LabelingFunctions.EditLabellingTemplates();
        }

        /// <summary>
        /// UsePickSet makes the objects already selected when the command starts available to it,
        /// which is why it is set on the commands that work on a selection.
        /// </summary>
        [CommandMethod("LabelDrawing", CommandFlags.UsePickSet)]
        public static void LabelDrawing()
        {
            LabelingFunctions.LabelDrawing();
        }

        [CommandMethod("LabelDrawingWithoutInteraction")]
        public static void LabelDrawingWithoutInteraction()
        {
            LabelingFunctions.LabelDrawingWithoutInteraction();
        }

        [CommandMethod("LabelInvalidCalculationResult")]
        public static void LabelInvalidCalculationResult()
        {
            LabelingFunctions.LabelInvalidCalculationResult();
        }

        [CommandMethod("LabelObject", CommandFlags.UsePickSet)]
        public static void LabelObject()
        {
            var handleFromSelection = BricsCadDrawingCommands.TryGetPreSelectedHandle();
            LabelingFunctions.LabelObject(null);
        }

        [CommandMethod("LabelObjectIndividual", CommandFlags.UsePickSet)]
        public static void LabelObjectIndividual()
        {
            var handleFromSelection = BricsCadDrawingCommands.TryGetPreSelectedHandle();
            LabelingFunctions.LabelObjectIndividual(null);
        }

        [CommandMethod("MoveLabel")]
        public static void MoveLabel()
        {
            LabelingFunctions.MoveLabel();
        }

        [CommandMethod("ResetLabels", CommandFlags.UsePickSet)]
        public static void ResetLabels()
        {
            LabelingFunctions.ResetLabels();
        }

        [CommandMethod("ResetLabelsWithoutInteraction")]
        public static void ResetLabelsWithoutInteraction()
        {
            LabelingFunctions.ResetLabelsWithoutInteraction();
        }

        [CommandMethod("UpdateLabeling", CommandFlags.UsePickSet)]
        public static void UpdateLabeling()
        {
            LabelingFunctions.UpdateLabeling();
        }

        [CommandMethod("UpdateLabelingWithoutInteraction")]
        public static void UpdateLabelingWithoutInteraction()
        {
            LabelingFunctions.UpdateLabelingWithoutInteraction();
        }
    }
}
