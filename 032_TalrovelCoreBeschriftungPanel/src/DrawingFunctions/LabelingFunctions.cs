/*
 * Implements the labeling command set on top of a CAD editor. Each command builds one drawing
 * function from the editor, a freshly computed calculation result, the currently selected template
 * and a newly built data provider, then hands it to ExecuteCommand. ExecuteCommand raises the
 * before and after events around execution and redraws the editor. Results and providers are never
 * cached, so every call reflects the current delegate output and TemplatesData. Data providers
 * gain room, floor and building properties whose values are resolved lazily from the room
 * repository when the provider invokes their getters.
 */
using System;
using System.Linq;
using Talrovel.Api.Hydraulic.Common;
using Talrovel.Core.Beschriftung.Panel.Configuration;
using Talrovel.Core.Beschriftung.Panel.Properties;
using Talrovel.Core.Beschriftung.Services;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.Beschriftung;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction;
using Talrovel.Labeling.CalculationResultProvider;
using Talrovel.Labeling.Data;
using Talrovel.Labeling.Data.Persistence;
using Talrovel.Labeling.Data.Types;
using Talrovel.Core.Isometric;
using Talrovel.Api.Hydraulic.Common.Components.Allgemein;
using System.Reflection;
using Talrovel.Core.PipeNetwork.Model.Rooms;
using Talrovel.Core.Beschriftung.Services.Entities;

namespace Talrovel.Core.Beschriftung.Panel.DrawingFunctions
{
    public class LabelingFunctions : ILabelingFunctions
    {
        private readonly ICadEditor _cadEditor;
        /// <summary>
        /// Invoked through ComputeCalculationResult by every command that needs a result, so each
        /// command sees what the delegate returns at that moment.
        /// </summary>
        private readonly Func<CalculationResult> _calculationResultFunc;
        private readonly LabelingTradeId _labelingTradeId;
        private readonly string _programDataDirectory;
        /// <summary>
        /// Called anew on every room lookup, so room values come from whatever repository the
        /// factory returns when a getter runs.
        /// </summary>
        private readonly Func<IRaumRepository> _raumRepositoryFactory;
        private readonly string _userConfigDirectory;
        /// <summary>
        /// Commands read SelectedTemplate at call time, and CreateLabelingDataProvider dereferences
        /// it, so it must be set before any command that builds a provider.
        /// </summary>
        public LabelingTemplatesConfiguration TemplatesData { get; set; } = new LabelingTemplatesConfiguration();

        public LabelingFunctions(ICadEditor cadEditor,
            Func<CalculationResult> calculationResultFunc,
            LabelingTradeId labelingTradeId,
            HydraulicLabelingParams hydraulicLabelingParams,
            string userConfigDirectory,
            string programDataDirectory,
            Func<IRaumRepository> raumRepositoryFactory)
        {
            _cadEditor = cadEditor;
            _calculationResultFunc = calculationResultFunc;
            _labelingTradeId = labelingTradeId;
            HydraulicLabelingParams = hydraulicLabelingParams;
            _userConfigDirectory = userConfigDirectory;
            _programDataDirectory = programDataDirectory;
            _raumRepositoryFactory = raumRepositoryFactory;
        }
        public event EventHandler<IDrawingFunction> AfterDrawingFunctionExecuted;

        public event EventHandler<IDrawingFunction> BeforeDrawingFunctionExecuted;


        public HydraulicLabelingParams HydraulicLabelingParams { get; }

        public DrawingFunctionReturnValue AddMText() =>
            ExecuteCommand(new AddMTextFunction(_cadEditor));

        public DrawingFunctionReturnValue CreateIso() =>
            ExecuteCommand(new CreateIsoFunction(_cadEditor, ComputeCalculationResult()));

        /// <summary>
        /// Builds a provider for the ids of the selected template's labeling settings. For each of
        /// the six room, floor and building properties, it then registers a dynamic property whose
        /// getter looks the component's location up in the room repository. All other dynamic
        /// properties are left as the provider defines them.
        /// </summary>
        public ILabelingDataProvider
            CreateLabelingDataProvider()
        {
            ILabelingDataProvider provider = new CalculationResultDataProvider(
                ComputeCalculationResult(),
                TemplatesData.SelectedTemplate.GetLabelingSettings().Select(s => s.Id).ToArray(),
                HydraulicLabelingParams);
           
            // Iterates the static property list; a name outside the six cases leaves getterFunc
            // null and nothing is added.
            foreach (var beschriftungsProperty in CalculationResultDataProvider.DynamicBeschriftungsProperties)
            {
                Func<object, object> getterFunc=null;
                switch (beschriftungsProperty.PropertyName)
                {
                    case "Raumnummer": getterFunc = component => GetRaumPropertyValue(component, ri => ri.Raum.FormattedId); break;
                    case "Raumname": getterFunc = component => GetRaumPropertyValue(component, ri => ri.Raum.Name); break;
                    case "Geschossnummer": getterFunc = component => GetRaumPropertyValue(component, ri => ri.Geschoss.FormattedId); break;
                    case "Geschossname": getterFunc = component => GetRaumPropertyValue(component, ri => ri.Geschoss.Name); break;
                    case "Gebäudenummer": getterFunc = component => GetRaumPropertyValue(component, ri => ri.Gebäude.FormattedId); break;
                    case "Gebäudename": getterFunc = component => GetRaumPropertyValue(component, ri => ri.Gebäude.Name); break;
                }
                if (getterFunc != null)
                {
                    ((CalculationResultDataProvider)provider).AddDynamicPropert(new CalculationResultDataProvider.DynamicBeschriftungsProperty(
                        beschriftungsProperty.PropertyName,
                        beschriftungsProperty.PropertyType,
                        getterFunc,
                        beschriftungsProperty.IsPropertySupportedByComponent,
                        beschriftungsProperty.Description, beschriftungsProperty.Format));
                }
            }
            return provider;
        }

        public DrawingFunctionReturnValue CreateLegend() =>
            ExecuteCommand(new CreateLegendFunction(_cadEditor));

        public DrawingFunctionReturnValue DeleteLabel() =>
            ExecuteCommand(new DeleteLabelFunction(_cadEditor));

        /// <summary>
        /// Arguments evaluate left to right, calling ComputeCalculationResult here and again inside
        /// CreateLabelingDataProvider. The result delegate and its progress dialog therefore run
        /// twice, both before BeforeDrawingFunctionExecuted fires.
        /// </summary>
        public DrawingFunctionReturnValue EditLabelingOfObject() =>
            ExecuteCommand(new EditLabelingOfObjectFunction(_cadEditor,
                ComputeCalculationResult(), CreateLabelingDataProvider(),
                TemplatesData.SelectedTemplate));

        public DrawingFunctionReturnValue EditLabellingTemplates() =>
            ExecuteCommand(new EditLabellingTemplatesFunction(
                _userConfigDirectory, _programDataDirectory,
                TemplatesData));

        /// <summary>
        /// The fifth argument is the only difference from LabelDrawingWithoutInteraction, which
        /// passes false with otherwise identical arguments.
        /// </summary>
        public DrawingFunctionReturnValue LabelDrawing() =>
            ExecuteCommand(new LabelDrawingFunction(_cadEditor,
                ComputeCalculationResult(), _labelingTradeId,
                TemplatesData.SelectedTemplate,
                true, CreateLabelingDataProvider()));

        public DrawingFunctionReturnValue LabelDrawingWithoutInteraction() =>
            ExecuteCommand(new LabelDrawingFunction(_cadEditor,
                ComputeCalculationResult(), _labelingTradeId,
                TemplatesData.SelectedTemplate,
                false, CreateLabelingDataProvider()));

        /// <summary>
        /// LabelingTradeId (TW=1, AW=2, HZ=3) numbers its trades as GewerkId does.
        /// </summary>
        public DrawingFunctionReturnValue LabelInvalidCalculationResult() =>
            ExecuteCommand(new LabelInvalidCalculationResultFunction(_cadEditor, (GewerkId)(int)_labelingTradeId));

        public DrawingFunctionReturnValue LabelObject(string entityHandle = null) =>
            ExecuteCommand(new LabelObjectFunction(_cadEditor,
                ComputeCalculationResult(),
                TemplatesData.SelectedTemplate, CreateLabelingDataProvider(), entityHandle));

        /// <summary>
        /// PreselectedCadHandles is set by the object initializer after construction and before
        /// ExecuteCommand runs the function.
        /// </summary>
        public DrawingFunctionReturnValue EditLabelingOfObject(CadHandle[] handles) =>
            ExecuteCommand(new EditLabelingOfObjectFunction(_cadEditor,
                ComputeCalculationResult(), CreateLabelingDataProvider(),
                TemplatesData.SelectedTemplate)
            {
                PreselectedCadHandles = handles
            });

        public DrawingFunctionReturnValue LabelObjectIndividual(string entityHandle = null) =>
            ExecuteCommand(new LabelObjectIndividualFunction(_cadEditor,
                ComputeCalculationResult(),
                TemplatesData.SelectedTemplate, CreateLabelingDataProvider(), entityHandle));

        public DrawingFunctionReturnValue MoveLabel() =>
            ExecuteCommand(new MoveLabelFunction(_cadEditor));

        /// <summary>
        /// Passes true as useSelectedHandles, which ResetLabelsFunction hands on to
        /// GetEntitySelection; resets need no calculation result or provider.
        /// </summary>
        public DrawingFunctionReturnValue ResetLabels() =>
            ExecuteCommand(new ResetLabelsFunction(_cadEditor, _labelingTradeId, true));

        public DrawingFunctionReturnValue ResetLabelsWithoutInteraction() =>
            ExecuteCommand(new ResetLabelsFunction(_cadEditor, _labelingTradeId, false));

        /// <summary>
        /// Only the boolean differs from UpdateLabelingWithoutInteraction; UpdateLabelFunction
        /// forwards it as useSelectedHandles.
        /// </summary>
        public DrawingFunctionReturnValue UpdateLabeling() => ExecuteCommand(new UpdateLabelFunction(
            _cadEditor, ComputeCalculationResult(),
            _labelingTradeId, TemplatesData.SelectedTemplate,
            true, CreateLabelingDataProvider()));

        public DrawingFunctionReturnValue UpdateLabelingWithoutInteraction() =>
            ExecuteCommand(new UpdateLabelFunction(_cadEditor,
                ComputeCalculationResult(),
                _labelingTradeId, TemplatesData.SelectedTemplate,
                false, CreateLabelingDataProvider()));

        /// <summary>
        /// Calls the result delegate under a progress dialog; if the user cancels, null is returned
        /// so callers' null checks catch a cancel.
        /// </summary>
        private CalculationResult ComputeCalculationResult()
        {
            // The delegate runs to completion before the single ProgressChanged report, so a
            // cancel discards a result that was already computed. The dialog is disposed on both
            // return paths.
            using (var progress = new Common.UiServices.ProgressDlg.Progress(
                       Resources.LabelingFunctions_Ergebnis_aufbereiten, null))
            {
                var calculationResult = _calculationResultFunc();
                var progressArgs = new Common.Services.Contracts.Progress.ProgressEventArgs();
                progress.ProgressChanged(progressArgs);
                if (progressArgs.Cancel)
                {
                    return null;
                }
                return calculationResult;
            }
        }

        private HydraulicLabelingParams CreateParameterForAllFlowpaths()
        {
            return new HydraulicLabelingParams
            {
                NurDimensionsSprünge = false,
                NurUngünstigsterFließweg = false
            };
        }

        /// <summary>
        /// Before is raised inside the try, so After still fires if a Before handler, Execute or
        /// Redraw throws. The exception then propagates, and Redraw is skipped when Execute fails.
        /// </summary>
        private DrawingFunctionReturnValue ExecuteCommand(IDrawingFunction drawingFunction)
        {
            DrawingFunctionReturnValue result;
            try
            {
                BeforeDrawingFunctionExecuted?.Invoke(this, drawingFunction);
                result = drawingFunction.Execute();
                _cadEditor.Redraw();
            }
            finally
            {
                AfterDrawingFunctionExecuted?.Invoke(this, drawingFunction);
            }
            return result;
        }

        /// <summary>
        /// Reads the location string by reflection on a public property named
        /// OrtsKennzeichnungsSystem, so any component type carrying it is supported. A missing
        /// property, or a location that TryGetRaumInfo does not resolve, yields null. A non-string
        /// value reaches TryGetRaumInfo as null, and component must be non-null because GetType is
        /// called on it.
        /// </summary>
        private object GetRaumPropertyValue(object component, Func<RaumInfo, object> getProperty)
        {
            var propertyInfo = component.GetType().GetProperty("OrtsKennzeichnungsSystem");
            if (propertyInfo==null)
            {
                return null;
            }
            var orts = propertyInfo.GetValue(component) as string;
            var raumRepo = _raumRepositoryFactory();
            var raumInfo = raumRepo.TryGetRaumInfo(orts);
            if (raumInfo == null)
            {
                return null;
            }
            return getProperty(raumInfo);
        }
    }
}
