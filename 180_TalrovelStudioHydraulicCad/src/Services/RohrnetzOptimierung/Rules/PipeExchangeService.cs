/*
 * Moves pipe segments from the waste and rainwater layers onto their ground-pipe layers when their
 * entity data flags them as in the ground. Execute takes the pipe-network layers that are keys of
 * the mapping and fetches the segments on them. It then checks each segment backed by a CadLine
 * with IstErdreichEntity. A segment that passes is moved to the mapped layer, which is created if
 * missing, and written back through the drawing.
 */
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Core.EntityModel.Pipework.Layermodel;
using Talrovel.Studio.Hydraulic.Cad.Layermodel;
using Talrovel.Studio.Hydraulic.Cad.Layout.BomExt;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Talrovel.Studio.Hydraulic.Cad.Services.RohrnetzOptimierung.Rules
{
    internal class PipeExchangeService
    {
		/// <summary>
		/// Keys are source CAD layer IDs and values are target layer IDs; a layer not listed here
		/// is never touched.
		/// </summary>
		private readonly Dictionary<string, string> _erdreichPipeMapping = new () {
			{ "DEND_SW", "DEND_SW_G" },
			{ "DEND_RW", "DEND_RW_G" },
		};
		public PipeExchangeService()
		{
		}

		public void Execute(IDrawing drawing)
		{
			// Get all entities in the drawing
			var entities = drawing.GetEntityRepository();

			// Keeps only registered pipe-network layers that also have a target here, so the query
			// never asks for unmapped layers.
			var allowedPipeLayers = LogicalLayers.Instance.GetRohrnetzLayers()
				.Select(l => l.CadLayerID)
				.Where(c => _erdreichPipeMapping.ContainsKey(c))
				.ToArray();

			// Filter the pipe segments on the mapped layers
			var uhfPipes = (entities.GetEntities<RohrsegmentEntity>(default, allowedPipeLayers));

			// Replace the layers of the filtered entities
			foreach (var uhfPipe in uhfPipes)
			{
				CadLine pipe = uhfPipe.GetCadObject() as CadLine;
				if (pipe is null)
					continue;

				var layerId = pipe.LayerID;
				// The CAD line's own layer decides the target; lines on any other layer are left
				// alone.
				if (_erdreichPipeMapping.ContainsKey(layerId))
				{
					if (!IstErdreichEntity(pipe))
						continue;

					var newLayerId = _erdreichPipeMapping[layerId];
					ICadLayer layer = drawing.Layers.GetOrCreateLayer(newLayerId);
					pipe.Layer = layer;
					// Rebuilds the format from the existing color alone.
					pipe.Format = new CadFormat(pipe.Format!.Color);
					drawing.CadObjects.Update(pipe);
				}
			}
		}

		private bool IstErdreichEntity(CadGraphicObject go)
		{
			// An object without an "EntityData" entry, or with no binary payload, counts as not in
			// the ground.
			if(!go.XDaten.TryGetValue("EntityData", out var entityData))
			{
				return false;
			}
			var rawData = entityData.GetBinaryByteArray();
			if(rawData is null)
				return false;

			using (var reader = new StreamReader(new MemoryStream(rawData)))
			{
				// Null characters at both ends are trimmed, and the test is a plain substring
				// match on this exact spacing and casing.
				var entityDataString = reader.ReadToEnd().Trim(['\0']);
				if (entityDataString.Contains("\"ERD\": \"True\""))
				{
					return true;
				}
			}
			return false;
		}
    }
}
