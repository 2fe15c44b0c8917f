/*
 * Shared base for radiator symbols that builds their CAD object in one of two ways depending on
 * DrawingType. For "plan", it removes any existing block with the computed name, asks the subclass
 * for fresh geometry via CreateCadBlockForPlan, and wraps it in a block reference on the HZOBJ
 * layer. For any other drawing type, it takes a ready block reference from the component library
 * by SymbolId and rebuilds the entity's connections from the library's schema graphic. In both
 * cases the entity's CRCSymbol is updated afterwards.
 */
using Talrovel.Core.BauteilLibrary.Model;
using Talrovel.Core.CadApi.DrawingInfos;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Heating.Heizflaechen;
using Talrovel.Core.EntityModel.Heating.Logic.Heizkoerper;
using Talrovel.Core.EntityModel.Pipework.Layermodel;
using Talrovel.Studio.Heizlast.Logic.Heizkoerper;
using Talrovel.Studio.Hydraulic.Cad;
using System.Collections.Generic;
using System.Linq;
using Teigha.Geometry;

namespace Talrovel.Studio.Heizlast.Symbole
{
	public abstract class HeizkoerperSymbol : HeizflaechenBasisSymbol
	{
		/// <summary>
		/// Block contents use ByBlock colour, line type and weight, so the ByLayer format set on
		/// the plan block reference decides how they appear.
		/// </summary>
		internal static CadFormat Format { get; } = new CadFormat(Talrovel.Core.CadApi.CadFormat.CadColors.ByBlock, Talrovel.Core.CadApi.CadFormat.CadLineTypes.ByBlock, Talrovel.Core.CadApi.CadFormat.CadLineWeights.ByBlock);

		public HeizkoerperEntity HeizkoerperEntity
		{
			get
			{
				// Returns null when DataEntity is not a HeizkoerperEntity, and the members here
				// dereference the result directly.
				return this.DataEntity as HeizkoerperEntity;
			}
		}

		protected abstract CadBlock CreateCadBlockForPlan(string blockname);

		/// <summary>
		/// The name is unique per root document, SymbolId and symbol checksum. All temporary radiators share one
		/// block name.
		/// </summary>
		public string GetBlockname()
		{
			return CadBlock.GetValidBlockName("Heizkoerper_" + (this.IsTemporary ? "TemporaryHeizkoerper" : this.DataEntity.HeizflaechenNummer.RootDocument.ToString() + "/" + this.DataEntity.SymbolId + "/" + this.HeizkoerperEntity.CreateCRCSymbol()));
		}

		protected override CadGraphicObject CreateCadObject()
		{
			CadGraphicObject result;

			if (this.DrawingType == "plan")
			{
				string blockname = GetBlockname();
				var cadBlock = this.CadDocument.Blocks[blockname];
				if(cadBlock != null)
				{
					// Removing the old block first lets the subclass create a new block under the
					// same name with the current geometry.
					this.CadDocument.Blocks.Remove(cadBlock);
				}

				result = this.CreateCadBlockReferenceForPlan(blockname);
				
			}
			else
			{
				result = this.CreateCadBlockReferenceForSchema();
			}

			// Stores the checksum after drawing, which records the state the symbol was built
			// from; the same CreateCRCSymbol value is part of the plan block name.
			this.HeizkoerperEntity.CRCSymbol = this.HeizkoerperEntity.CreateCRCSymbol();

			return result;
		}

		private CadBlockReference CreateCadBlockReferenceForPlan(string blockname)
		{
			// The block is placed at scale 1 with the symbol's Position and Rotation; the
			// subclasses build its geometry around the origin.
			var ergb = new CadBlockReference(this.CreateCadBlockForPlan(blockname), this.Position, 1)
			{
				RotationZ=this.Rotation
			};

			ergb.LayerID = RohrnetzLayers.HZOBJ.CadLayerID;
			ergb.Format = new CadFormat(Talrovel.Core.CadApi.CadFormat.CadColors.ByLayer, Talrovel.Core.CadApi.CadFormat.CadLineTypes.ByLayer, Talrovel.Core.CadApi.CadFormat.CadLineWeights.ByLayer);

			return ergb;
		}

		private CadBlockReference CreateCadBlockReferenceForSchema()
		{
			ComponentId componentId = new ComponentId(this.SymbolId);

			// cadBlockReference wird von der library erstellt
			CadBlockReference cadBlockReference = Talrovel.Studio.Hydraulic.Cad.SymbolLibrary.BauteilLibrary.Instance.GetCadBlockReference(Talrovel.Studio.Hydraulic.Cad.SymbolLibrary.BauteilLibrary.Instance.GetSymbol(componentId), RohrnetzLayers.HZOBJ.CadLayerID, this.CadDocument);
			cadBlockReference.Position = this.Position;
			cadBlockReference.RotationZ=this.Rotation;

			// muss Graphic mit Schaltzeichen übergeben werden, nicht mit Grundriss!!!
			Graphic graphic = Talrovel.Studio.Hydraulic.Cad.SymbolLibrary.BauteilLibrary.Instance.GetSymbol(componentId).Symbol.Graphics.SingleOrDefault(g => g.Id == Talrovel.Core.CadApi.DrawingInfos.DrawingType.schema.ToString());
			this.HeizkoerperEntity.Connections = Talrovel.Core.EntityModel.Pipework.BauteilLibrary.CreateRohrnetzEntityConnections(this.HeizkoerperEntity, graphic);

			return cadBlockReference;
		}
	}
}
