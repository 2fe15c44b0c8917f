/*
 * Adds helpers to a layer repository for looking up, testing and creating layers by ID, including
 * a dedicated temporary layer.
 */
using System.Linq;
using Talrovel.Core.CadApi.GraphicPrimitives;

namespace Talrovel.Core.CadApi.Repositories;

public static class LayerRepositoryExtension
{
	public const string TalrovelTemporaryLayerId = "TalrovelTemporaryLayerId";

	public static ICadLayer GetTemporaryLayer(this ILayerRepository layerRepository)
	{
		if (layerRepository.Any((ICadLayer l) => l.LayerId == TalrovelTemporaryLayerId))
		{
			return layerRepository[TalrovelTemporaryLayerId];
		}
		ICadLayer orCreateLayer = layerRepository.GetOrCreateLayer(TalrovelTemporaryLayerId);
		// The red format is set only when the temporary layer is newly created, so an existing one
		// keeps its format.
		orCreateLayer.Format = new GraphicPrimitives.CadFormat(CadApi.CadFormat.CadColors.Red, null, null);
		return orCreateLayer;
	}

	public static bool Exists(this ILayerRepository layerRepository, string layerId)
	{
		return layerRepository.Any((ICadLayer l) => l.LayerId == layerId);
	}

	public static ICadLayer GetOrCreateLayer(this ILayerRepository layerRepository, string layerId)
	{
		// SingleOrDefault throws when more than one layer shares the ID.
		ICadLayer cadLayer = layerRepository.SingleOrDefault((ICadLayer l) => l.LayerId == layerId);
		if (cadLayer != null)
		{
			return cadLayer;
		}
		return layerRepository.CreateLayer(layerId);
	}
}
