/*
 * Marks labels of one trade whose calculation result is invalid. It collects labeling entities
 * lying on the trade's layers or on the labeling layers derived from them, passes them to
 * BeschriftungsEngine, and then runs the Teilstrecken symbol service for the same trade.
 */
using Talrovel.Core.Beschriftung.Services.Entities;
using Talrovel.Core.Beschriftung.Services.Services;
using Talrovel.Core.CadApi;
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Core.EntityModel.Pipework.Layermodel;
using Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction;

using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Core.Beschriftung.Panel.DrawingFunctions
{
	public class LabelInvalidCalculationResultFunction : DrawingFunction
	{
		private readonly ICadEditor _cadEditor;
		private readonly GewerkId _gewerkId;

		public LabelInvalidCalculationResultFunction(ICadEditor cadEditor, GewerkId gewerkId) : base(cadEditor)
		{
			_cadEditor = cadEditor;
			_gewerkId = gewerkId;
		}

		public override DrawingFunctionReturnValue ExecuteInternal()
		{
			var entities = Drawing.GetEntityRepository().GetEntities<BeschriftungsEntity>();

			var beschriftungsEntities = GetBeschriftungsEntitiesFromActiveGewerk(entities, _gewerkId).ToArray();

			var labelingEngine = new BeschriftungsEngine();
			labelingEngine.LabelInvalidCalculationResult(beschriftungsEntities, Drawing);
			new TeilstreckenSymbolLabelingService().LabelInvalidCalculationResult(Drawing, _gewerkId);
			// Success is returned unconditionally; neither labeling call reports a result here.
			return DrawingFunctionReturnValue.Success;
		}

		protected List<BeschriftungsEntity> GetBeschriftungsEntitiesFromActiveGewerk(
			IEnumerable<BeschriftungsEntity> entities,
			GewerkId gewerkId)
		{
			// Both the trade's own CAD layer ids and their derived labeling layer ids count, so a
			// label found on either kind of layer is included.
			var beschriftungsLayer =
				GewerkLayerManager.Instance.GetLayers(gewerkId).Select(l => l.CadLayerID).Union(
					GewerkLayerManager.Instance.GetLayers(gewerkId)
						.Select(l => BeschriftungsSymbol.GetBeschriftungsLayerId(l.CadLayerID)));

			// Null entries are skipped before GetCadObject is called, so a null in the repository
			// result cannot throw here.
			var result = entities.Where(e => e != null && beschriftungsLayer.Contains(e.GetCadObject().LayerID));
			return result.ToList();
		}
	}
}
