/*
 * Wraps an ILabelingFunctions so that interactive labelling operations run as BricsCAD commands
 * instead of direct calls. Parameterless operations queue a command string on the document and
 * return Cancel at once. Calls given handles, the data provider, template data and hydraulic
 * parameters go straight to the wrapped instance. The before and after events of the wrapped
 * instance are raised again from this object, with the original sender and arguments.
 */
using System;

using Talrovel.Core.Beschriftung.Panel.DrawingFunctions;
using Talrovel.Core.CadApi;
using Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction;
using Talrovel.Labeling.CalculationResultProvider;
using Talrovel.Labeling.Data;
using Talrovel.Labeling.Data.Persistence;

namespace Talrovel.Dpni.BricsCad.DrawingCommandSystem
{
    /// <inheritdoc />
    public class BricsCadLabelingFunctions : ILabelingFunctions
    {
        private readonly Bricscad.ApplicationServices.Document _document;
        private readonly ILabelingFunctions _labelingFunctions;

        public BricsCadLabelingFunctions(ILabelingFunctions labelingFunctions, Bricscad.ApplicationServices.Document document)
        {
            _labelingFunctions = labelingFunctions;
            _document = document;

            // The lambdas read the events when they are raised, so handlers added to this wrapper
            // after construction still receive them; with no subscribers nothing is raised.
            labelingFunctions.AfterDrawingFunctionExecuted += (s, e) => AfterDrawingFunctionExecuted?.Invoke(s, e);
            labelingFunctions.BeforeDrawingFunctionExecuted += (s, e) => BeforeDrawingFunctionExecuted?.Invoke(s, e);
        }

        /// <inheritdoc />
        public event EventHandler<IDrawingFunction> AfterDrawingFunctionExecuted;

        /// <inheritdoc />
        public event EventHandler<IDrawingFunction> BeforeDrawingFunctionExecuted;

        /// <inheritdoc />
        public HydraulicLabelingParams HydraulicLabelingParams
        {
            get { return _labelingFunctions.HydraulicLabelingParams; }
        }

        /// <inheritdoc />
        public LabelingTemplatesConfiguration TemplatesData
        {
            get { return _labelingFunctions.TemplatesData; }
            set { _labelingFunctions.TemplatesData = value; }
        }

        /// <inheritdoc />
        public DrawingFunctionReturnValue AddMText()
        {
            // Runs only if a BricsCAD command of this name is registered, and Cancel comes back
            // before that command has run.
            return ExecuteBricsCadCommand("AddMText");
        }

        /// <inheritdoc />
        public DrawingFunctionReturnValue CreateIso()
        {
            return ExecuteBricsCadCommand("CreateIso");
        }

        /// <inheritdoc />
        public ILabelingDataProvider CreateLabelingDataProvider()
        {
            return _labelingFunctions.CreateLabelingDataProvider();
        }

        /// <inheritdoc />
        public DrawingFunctionReturnValue CreateLegend()
        {
            return ExecuteBricsCadCommand("CreateLegend");
        }

        /// <inheritdoc />
        public DrawingFunctionReturnValue DeleteLabel()
        {
            return ExecuteBricsCadCommand("DeleteLabel");
        }

        /// <inheritdoc />
        public DrawingFunctionReturnValue EditLabelingOfObject()
        {
            return ExecuteBricsCadCommand("EditLabelingOfObject");
        }

        /// <inheritdoc />
        public DrawingFunctionReturnValue EditLabelingOfObject(CadHandle[] handles)
        {
            // With explicit handles no interaction is needed, so the wrapped instance does the
            // work and its own return value is passed through.
            return _labelingFunctions.EditLabelingOfObject(handles);
        }

        /// <inheritdoc />
        public DrawingFunctionReturnValue EditLabellingTemplates()
        {
            return ExecuteBricsCadCommand("EditLabellingTemplates");
        }

        /// <inheritdoc />
        public ILabelingFunctions GetInternalLabelingFunctions()
        {
            // Gives callers the wrapped instance for direct calls that skip command routing.
            return _labelingFunctions;
        }

        /// <inheritdoc />
        public DrawingFunctionReturnValue LabelDrawing()
        {
            return ExecuteBricsCadCommand("LabelDrawing");
        }

        /// <inheritdoc />
        public DrawingFunctionReturnValue LabelDrawingWithoutInteraction()
        {
            return ExecuteBricsCadCommand("LabelDrawingWithoutInteraction");
        }

        /// <inheritdoc />
        public DrawingFunctionReturnValue LabelInvalidCalculationResult()
        {
            return ExecuteBricsCadCommand("LabelInvalidCalculationResult");
        }

        /// <inheritdoc />
        public DrawingFunctionReturnValue LabelObject(string entityHandle = null)
        {
            // A null handle means the object is picked interactively through the command, while a
            // given handle is labelled directly. Example: LabelObject("2F") returns the wrapped
            // result and LabelObject() returns Cancel.
            return entityHandle == null ? ExecuteBricsCadCommand("LabelObject") : _labelingFunctions.LabelObject(entityHandle);
        }

        /// <inheritdoc />
        public DrawingFunctionReturnValue LabelObjectIndividual(string entityHandle = null)
        {
            return entityHandle == null ? ExecuteBricsCadCommand("LabelObjectIndividual") : _labelingFunctions.LabelObjectIndividual(entityHandle);
        }

        /// <inheritdoc />
        public DrawingFunctionReturnValue MoveLabel()
        {
            return ExecuteBricsCadCommand("MoveLabel");
        }

        /// <inheritdoc />
        public DrawingFunctionReturnValue ResetLabels()
        {
            return ExecuteBricsCadCommand("ResetLabels");
        }

        /// <inheritdoc />
        public DrawingFunctionReturnValue ResetLabelsWithoutInteraction()
        {
            return ExecuteBricsCadCommand("ResetLabelsWithoutInteraction");
        }

        /// <inheritdoc />
        public DrawingFunctionReturnValue UpdateLabeling()
        {
            return ExecuteBricsCadCommand("UpdateLabeling");
        }

        /// <inheritdoc />
        public DrawingFunctionReturnValue UpdateLabelingWithoutInteraction()
        {
            return ExecuteBricsCadCommand("UpdateLabelingWithoutInteraction");
        }

        /// <summary>
        /// Builds the command line from the name and parameters: "MoveLabel" with none becomes
        /// "MoveLabel " and is trimmed and sent as "MoveLabel ", while parameters "a" and "b" give
        /// "MoveLabel a b ". The trailing space submits the line as Enter would.
        /// </summary>
        private DrawingFunctionReturnValue ExecuteBricsCadCommand(string command, params string[] parameter)
        {
            string fullCommand = command + " " + string.Join(" ", parameter);
            // SendStringToExecute queues the text for the command line, and it is not executed
            // within this call.
            _document.SendStringToExecute(fullCommand.Trim() + " ", false, false, false);

            // Don't report success because we can't rely on that the BricsCAD command will call our original method and return the correct value  
            return DrawingFunctionReturnValue.Cancel;
        }
    }
}
