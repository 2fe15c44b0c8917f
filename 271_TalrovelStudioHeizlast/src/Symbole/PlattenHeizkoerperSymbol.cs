/*
 * Plan symbol for a panel radiator: a plain rectangle of the entity's length and depth centred on
 * the origin, with connections added by HeizkoerperConnectionBuilder at the rectangle's x extents.
 */
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Heating.Heizflaechen;
using Talrovel.Core.EntityModel.Heating.Logic.Heizkoerper;
using Talrovel.Studio.Heizlast.Logic.Heizkoerper;
using System;
using Teigha.Geometry;

namespace Talrovel.Studio.Heizlast.Symbole
{
	//PLATTENHEIZKOERPER---------------------------------------------
	public class PlattenHeizkoerperSymbol : HeizkoerperSymbol
	{
		internal const string IdGraphischertyp = "panelradiator";

		public override string SymbolId
		{
			get
			{
				// Both AnschlussArt and VentilPosition are part of the id, so each combination
				// maps to its own library component and plan block name.
				return "PLATTENHEIZKOERPER_" + this.HeizkoerperEntity.AnschlussArt.ToString().ToUpper() + "_" + this.HeizkoerperEntity.VentilPosition.ToString().ToUpper();
			}
		}

		protected override CadBlock CreateCadBlockForPlan(string blockname)
		{
			CadBlock cadBlock = new CadBlock(blockname);

			var xLeft = -this.HeizkoerperEntity.Laenge / 2.0 / 1000.0;
			var xRight = this.HeizkoerperEntity.Laenge / 2.0 / 1000.0;
			var yTop = -this.HeizkoerperEntity.Tiefe / 2.0 / 1000.0;
			var yBottom = this.HeizkoerperEntity.Tiefe / 2.0 / 1000.0;

			// For Laenge 600 and Tiefe 100 the four corners lie at x ±0.3 and y ±0.05.
			var heizkoerperPoints = new Point3d[] { new Point3d(xLeft, yTop, 0), new Point3d(xRight, yTop, 0), new Point3d(xRight, yBottom, 0), new Point3d(xLeft, yBottom, 0) };

			cadBlock.Add(new CadPolyLine(heizkoerperPoints)
			{
				Format = HeizkoerperSymbol.Format
			});

			HeizkoerperConnectionBuilder heizkoerperConnectionBuilder = new HeizkoerperConnectionBuilder(this.HeizkoerperEntity, this);
			// Connections use the rectangle's own x extents, so they move with Laenge.
			heizkoerperConnectionBuilder.AddConnectionsForPlan(cadBlock, xLeft, xRight, true);

			return cadBlock;
		}
	}
}
