/*
 * Plan symbol for the compact valve radiator: the base rectangle and valve from
 * HeizkoerperMitVentilSymbol, followed by connections at the body's two ends via
 * HeizkoerperConnectionBuilder.
 */
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Heating.Heizflaechen;
using Talrovel.Core.EntityModel.Heating.Logic.Heizkoerper;
using Talrovel.Studio.Heizlast.Logic.Heizkoerper;
using System;
using Teigha.Geometry;

namespace Talrovel.Studio.Heizlast.Symbole
{
	//VENTILHEIZKOERPER---------------------------------------------


	public class VentilHeizkoerperSymbol : HeizkoerperMitVentilSymbol
	{
		internal const string IdGraphischertyp = "compactradiator";

		public override string SymbolId
		{
			get
			{
				// Only VentilPosition enters the id; AnschlussArt is left out, unlike in the
				// convector, panel radiator and radiator ids.
				return "VENTILHEIZKOERPER_" + this.HeizkoerperEntity.VentilPosition.ToString().ToUpper();
			}
		}

		protected override CadBlock CreateCadBlockForPlan(string blockname)
		{
			CadBlock cadBlock = base.CreateCadBlockForPlan(blockname);
			// Recomputes the same half-length extents the base uses, because the base returns only
			// the block.
			var xLeft = -this.HeizkoerperEntity.Laenge / 2.0 / 1000.0;
			var xRight = this.HeizkoerperEntity.Laenge / 2.0 / 1000.0;

			HeizkoerperConnectionBuilder heizkoerperConnectionBuilder = new HeizkoerperConnectionBuilder(this.HeizkoerperEntity, this);
			heizkoerperConnectionBuilder.AddConnectionsForPlan(cadBlock, xLeft, xRight, false);

			return cadBlock;
		}
	}
}
