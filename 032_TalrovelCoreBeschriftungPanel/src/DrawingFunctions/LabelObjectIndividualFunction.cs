/*
 * Labels one entity individually through BeschriftungsEngine and reports Success only if the
 * engine returns true, otherwise Cancel. Unlike LabelObjectFunction, it uses no
 * modification-ignoring section.
 */
using Talrovel.Api.Hydraulic.Common;
using Talrovel.Core.CadApi;
using Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction;
using Talrovel.Labeling.Data;


namespace Talrovel.Core.Beschriftung.Panel.DrawingFunctions
{
	public class LabelObjectIndividualFunction : DrawingFunction
	{
		private readonly CalculationResult _calculationResult;
		private readonly string _entityHandle;
		private readonly ILabelingDataProvider _labelingDataProvider;
		private readonly ILabelingTemplate _labelingTemplate;

		public LabelObjectIndividualFunction(ICadEditor cadEditor, CalculationResult calculationResult, ILabelingTemplate labelingTemplate, ILabelingDataProvider labelingDataProvider, string entityHandle) 
			: base(cadEditor)
		{
			_calculationResult = calculationResult;
			_labelingTemplate = labelingTemplate;
			_labelingDataProvider = labelingDataProvider;
			_entityHandle = entityHandle;
		}

		public override DrawingFunctionReturnValue ExecuteInternal()
		{
			// A null result means the result computation was cancelled or produced nothing, so
			// Error is returned before any labeling.
			if (_calculationResult == null)
			{
				return DrawingFunctionReturnValue.Error;
			}
			var labelingEngine = new BeschriftungsEngine();
			var result = DrawingFunctionReturnValue.Cancel;

			if (labelingEngine.LabelObjectIndividual(CadEditor, _labelingDataProvider, _labelingTemplate, _entityHandle))
			{
				result = DrawingFunctionReturnValue.Success;
			}
			
			// Raised on both the Success and the Cancel path.
			CadEditor.Drawing.OnDrawingChanged();
			return result;
		}

	}


}
