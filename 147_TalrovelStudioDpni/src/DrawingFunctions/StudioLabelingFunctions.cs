using Talrovel.Core.Beschriftung.Panel.DrawingFunctions;
using Talrovel.Core.CadApi;
using Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction;
using Talrovel.Labeling.CalculationResultProvider;
using Talrovel.Labeling.Data;
using Talrovel.Labeling.Data.Persistence;
using Talrovel.Studio.Engine.CommandModel;
using System;
using System.Runtime.CompilerServices;

namespace Talrovel.Studio.Dpni.DrawingFunctions
{
    /// <summary>
    /// Provides funcitons for studio layer to manipulate labeling drawing objects.
    /// </summary>
    public class StudioLabelingFunctions
        : ILabelingFunctions
    {
        private readonly ICommandInterpreter _commandInterpreter;

        public StudioLabelingFunctions(ILabelingFunctions labelingFunctions, ICommandInterpreter commandInterpreter)
        {
            LabelingFunctions = labelingFunctions;
            _commandInterpreter = commandInterpreter;

            // Forwarding lambdas re-raise the inner object's events with the original sender, so
            // subscribers here see the inner instance as sender.
            LabelingFunctions.BeforeDrawingFunctionExecuted +=
                (s, e) => { BeforeDrawingFunctionExecuted?.Invoke(s, e); };

            // These subscriptions are never removed, so the inner functions object keeps this
            // wrapper alive as long as it lives.
            LabelingFunctions.AfterDrawingFunctionExecuted +=
                (s, e) => { AfterDrawingFunctionExecuted?.Invoke(s, e); };
        }

        /// <summary>
        /// Is being raised when after drawing or drawing function is being executed.
        /// </summary>
        public event EventHandler<IDrawingFunction> AfterDrawingFunctionExecuted;

        /// <summary>
        /// Is being raised when before drawing function is being executed.
        /// </summary>
        public event EventHandler<IDrawingFunction> BeforeDrawingFunctionExecuted;

        /// <summary>
        /// Gets the Hydraulic labeling params.
        /// </summary>
        public HydraulicLabelingParams HydraulicLabelingParams => LabelingFunctions.HydraulicLabelingParams;

        /// <summary>
        /// Gets the LabelingFunctions of the current DrawingFunctions object to reference other funcitons
        /// </summary>
        public ILabelingFunctions LabelingFunctions { get; }

        /// <summary>
        /// Gets or sets the labeling templates configuration.
        /// </summary>
        public LabelingTemplatesConfiguration TemplatesData
        {
            get => LabelingFunctions.TemplatesData;
            set => LabelingFunctions.TemplatesData = value;
        }

        /// <summary>
        /// Adds text object to drawing.
        /// </summary>
        public DrawingFunctionReturnValue AddMText()
        {
            // Queues the command instead of running it, so the returned value is whatever the
            // command holds at enqueue time, not the outcome of drawing.
            return ExecuteDrawingFunctionCommand<AddMText2Command>();
        }

        /// <summary>
        /// Create an ISO of drawing with all analyzed and relabeled data.
        /// </summary>
        public DrawingFunctionReturnValue CreateIso()
        {
            return ExecuteDrawingFunctionCommand<CreateIsoCommand>();
        }

        /// <inheritdoc />
        public ILabelingDataProvider CreateLabelingDataProvider()
        {
            return LabelingFunctions.CreateLabelingDataProvider();
        }

        /// <summary>
        /// Creates the legend.
        /// </summary>
        public DrawingFunctionReturnValue CreateLegend()
        {
            return ExecuteDrawingFunctionCommand<CreateLegendCommand>();
        }

        /// <summary>
        /// Deletes the label from a drawing object.
        /// </summary>
        public DrawingFunctionReturnValue DeleteLabel()
        {
            return ExecuteDrawingFunctionCommand<DeleteLabelCommand>();
        }

        /// <summary>
        /// Edits the labeling of objects.
        /// </summary>
        public DrawingFunctionReturnValue EditLabelingOfObject()
        {
            return ExecuteDrawingFunctionCommand<EditLabelingOfObjectCommand>();
        }

        /// <summary>
        /// Calls the inner functions directly with the given handles rather than queuing a command,
        /// so it runs immediately.
        /// </summary>
        public DrawingFunctionReturnValue EditLabelingOfObject(CadHandle[] handles)
        {
            return LabelingFunctions.EditLabelingOfObject(handles);
        }

        /// <summary>
        /// Opens the edit template tool.
        /// </summary>
        public DrawingFunctionReturnValue EditLabellingTemplates()
        {
            return ExecuteDrawingFunctionCommand<EditLabellingTemplatesCommand>();
        }

        /// <summary>
        /// Initially labels the drawing. Labels entities with hydraulic data and other necessary data.
        /// </summary>
        public DrawingFunctionReturnValue LabelDrawing()
        {
            return ExecuteDrawingFunctionCommand<LabelDrawingCommand>();
        }

        public DrawingFunctionReturnValue LabelDrawingWithoutInteraction()
        {
            return ExecuteDrawingFunctionCommand<LabelDrawingWithoutInteractionCommand>();
        }

        /// <summary>
        /// Runs directly on the inner functions without going through the command queue.
        /// </summary>
        public DrawingFunctionReturnValue LabelInvalidCalculationResult()
        {
            return LabelingFunctions.LabelInvalidCalculationResult();
        }

        /// <summary>
        /// Labels the selected drawing plan objects.
        /// </summary>
        public DrawingFunctionReturnValue LabelObject(string entityHandle = null)
        {
            // Without an entityHandle the queued command works on the current selection; a given
            // handle goes straight to the inner functions, as in EditLabelingOfObject(handles).
            return entityHandle == null
                ? ExecuteDrawingFunctionCommand<LabelObjectCommand>()
                : LabelingFunctions.LabelObject(entityHandle);
        }

        public DrawingFunctionReturnValue LabelObjectIndividual(string entityHandle = null)
        {
            // As with LabelObject, a given entityHandle goes straight to the inner functions.
            return entityHandle == null
                ? ExecuteDrawingFunctionCommand<LabelObjectIndividualCommand>()
                : LabelingFunctions.LabelObjectIndividual(entityHandle);
        }

        /// <summary>
        /// Moves label to another position of drawing object.
        /// </summary>
        public DrawingFunctionReturnValue MoveLabel()
        {
            return ExecuteDrawingFunctionCommand<MoveLabelCommand>();
        }

        /// <summary>
        /// Removes all Labeling from selected entities.
        /// </summary>
        public DrawingFunctionReturnValue ResetLabels()
        {
            return ExecuteDrawingFunctionCommand<ResetLabelsCommand>();
        }

        public DrawingFunctionReturnValue ResetLabelsWithoutInteraction()
        {
            return ExecuteDrawingFunctionCommand<ResetLabelsWithoutInteractionCommand>();
        }

        /// <summary>
        /// Updates the labeling.
        /// </summary>
        public DrawingFunctionReturnValue UpdateLabeling()
        {
            return ExecuteDrawingFunctionCommand<UpdateLabelingCommand>();
        }

        public DrawingFunctionReturnValue UpdateLabelingWithoutInteraction()
        {
            return ExecuteDrawingFunctionCommand<UpdateLabelingWithoutInteractionCommand>();
        }

        /// <summary>
        /// Resolves a command of type T, queues it and returns its ReturnValue read right after
        /// queuing. All methods here pass no cmdArgs, so the array is always empty.
        /// </summary>
        private DrawingFunctionReturnValue ExecuteDrawingFunctionCommand<T>(params string[] cmdArgs)
            where T : LabelingFunctionCommand
        {
            try
            {
                var cmd = _commandInterpreter.ResolveCommand<T>(cmdArgs);
                _commandInterpreter.AddToCommandQueue(cmd);
                return cmd.ReturnValue;
            }
            catch
            {
                return DrawingFunctionReturnValue.Error;
            }
        }
    }
}
