/*
 * Labels one entity with the given template and data provider through BeschriftungsEngine. The
 * edit runs inside an IgnoreCadDocumentModificationsSection, and the drawing-changed notification
 * is raised once after that section closes.
 */
using Talrovel.Api.Hydraulic.Common;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.CodeSections;
using Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction;
using Talrovel.Labeling.Data;



namespace Talrovel.Core.Beschriftung.Panel.DrawingFunctions
{
	public class LabelObjectFunction : DrawingFunction
	{
		private readonly CalculationResult _calculationResult;
		private readonly string _entityHandle;
		private readonly ILabelingDataProvider _labelingDataProvider;
		private readonly ILabelingTemplate _labelingTemplate;

		public LabelObjectFunction(ICadEditor cadEditor, CalculationResult calculationResult, ILabelingTemplate labelingTemplate, ILabelingDataProvider labelingDataProvider, string entityHandle) 
			: base(cadEditor)
		{
			_calculationResult = calculationResult;
			_labelingTemplate = labelingTemplate;
			_labelingDataProvider = labelingDataProvider;
			_entityHandle = entityHandle;
		}

		public override DrawingFunctionReturnValue ExecuteInternal()
		{
			// A null result, as ComputeCalculationResult returns on cancel, yields Error without
			// touching the drawing; the result itself is never passed to the engine.
			if (_calculationResult == null)
			{
				return DrawingFunctionReturnValue.Error;
			}
			var labelingEngine = new BeschriftungsEngine();

			using (new IgnoreCadDocumentModificationsSection(Drawing, false))
			{
				labelingEngine.LabelObject(CadEditor, _labelingDataProvider, _labelingTemplate, _entityHandle);
			}

			// Called after the section is disposed, so listeners are notified once for the whole
			// edit.
			Drawing.OnDrawingChanged();
			return DrawingFunctionReturnValue.Success;
		}

	}


}
