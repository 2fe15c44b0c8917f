/*
 * Places a floor-heating area in the drawing as a reference to a library block. CreateCadObject
 * resolves SymbolId from the graphic type and laying pattern and fetches that symbol from
 * BauteilLibrary. It then records the component kind on the entity and gets or creates the block
 * for the graphic whose Id matches DrawingType. It rebuilds the entity's connections from that
 * same graphic. The result is a block reference at Position, with scale 1 and Rotation, on the
 * HZOBJ layer.
 */
using System.Linq;
using Talrovel.Core.BauteilLibrary.Model;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Heating.Heizflaechen;
using Talrovel.Studio.Heizlast.Logic.Heizkoerper;
using Talrovel.Studio.Hydraulic.Cad;
using Talrovel.Studio.Hydraulic.Cad.ExtensionMethods;
using Teigha.Geometry;

using Talrovel.Core.EntityModel.Pipework.ExtensionMethods;
namespace Talrovel.Studio.Heizlast.Symbole
{
	public class FlaechenheizungSymbol : HeizflaechenBasisSymbol
	{
		private const string IdFloorheatingOccupiedarea = "floorheating_occupiedarea";
		private const string IdFloorheatingPeripheralarea = "floorheating_peripheralarea";
		private const string IdFloorheatingIntegratedPeripheralarea = "floorheating_integratedarea";

		/// <summary>
		/// This is an as-cast, so it is null when DataEntity is not a FlaechenheizungEntity.
		/// </summary>
		public FlaechenheizungEntity FlächenheizungsEntity => DataEntity as FlaechenheizungEntity;

		protected override CadGraphicObject CreateCadObject()
		{
			var rohrnetzLayer = Talrovel.Core.EntityModel.Pipework.Layermodel.RohrnetzLayers.HZOBJ;
			// Reading SymbolId throws InvalidOperationException for an unknown graphic type, so in
			// that case nothing is added to the document.
			var component = Talrovel.Studio.Hydraulic.Cad.SymbolLibrary.BauteilLibrary.Instance.GetSymbol(new Core.BauteilLibrary.Model.ComponentId(SymbolId));
			DataEntity.Bauteilklasse = component.ComponentKind.ToString();

			// Hier wird geprüft ob es die Graphik schon im Dokument gibt und ob sich die Anschlüsse im jeweiligen Symbol geändert haben.
			var block = component.Symbol.Graphics.SingleOrDefault(g => g.Id == DrawingType).GetOrCreateCadBlock(CadDocument, SymbolId, rohrnetzLayer.CadLayerID);
			CadDocument.Blocks.Add(block);

			// get all connections $start
			var baseConnection = component.Symbol.Graphics.SingleOrDefault(g => g.Id == DrawingType);
			// The entity's connections are replaced on every call and come from the graphic that
			// also supplied the block.
			FlächenheizungsEntity.Connections = Core.EntityModel.Pipework.BauteilLibrary.CreateRohrnetzEntityConnections(FlächenheizungsEntity, baseConnection);
			// get all connections $end

			CadBlockReference reference = new CadBlockReference(block, Position, 1d) { RotationZ = Rotation };
			reference.LayerID = rohrnetzLayer.CadLayerID;

			return reference;
		}

		public override string SymbolId
		{
			get
			{
				var symbolId = string.Empty;

				// Any laying pattern other than Maeander selects the bifilar symbol. The
				// integrated type reads the occupied zone's pattern and picks the _MIT_RAND
				// variant; for example, Maeander there gives FUSSBODEN_MEANDER_MIT_RAND.
				switch (DataEntity.GraphischerTyp)
				{
					case IdFloorheatingOccupiedarea:
						symbolId = FlächenheizungsEntity.VerlegeartAufenthaltszone == FlaechenheizungEntity.Maeander ? "FUSSBODEN_MEANDER" : "FUSSBODEN_BIFILAR";
						break;
					case IdFloorheatingPeripheralarea:
						symbolId = FlächenheizungsEntity.VerlegeartRandzone == FlaechenheizungEntity.Maeander ? "FUSSBODEN_MEANDER" : "FUSSBODEN_BIFILAR";
						break;
					case IdFloorheatingIntegratedPeripheralarea:
						symbolId = FlächenheizungsEntity.VerlegeartAufenthaltszone == FlaechenheizungEntity.Maeander ? "FUSSBODEN_MEANDER_MIT_RAND" : "FUSSBODEN_BIFILAR_MIT_RAND";
						break;
					default:
						throw new System.InvalidOperationException("Unbekannter Heizflächentyp in FlächenheizungsSymbol.CreateCadObject.");
				}

				return symbolId;
			}
		}
	}
}
