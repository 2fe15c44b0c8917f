/*
 * Builds the plan-view CAD block for a bathroom radiator: two parallel lines across the radiator
 * length, the connections added by HeizkoerperConnectionBuilder, and a circle at each end. The
 * block is keyed by SymbolId, so there is one block per valve position.
 */
using System;
using Teigha.Geometry;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi;
using Talrovel.Core.BauteilLibrary.Model;
using System.Xml.Serialization;
using Talrovel.Studio.Hydraulic.Cad.SymbolLibrary;
using Talrovel.Studio.Heizlast.Logic.Heizkoerper;
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.EntityModel.Pipework.Layermodel;
using Talrovel.Core.EntityModel.Pipework.Entities;

namespace Talrovel.Studio.Heizlast.Symbole
{
	public class BadezimmerHeizkoerperSymbol : HeizkoerperSymbol
    {
		internal const string IdGraphischertyp = "bathroomradiator";

		/// <summary>
		/// The valve position name is upper-cased into the id, so each position gets its own symbol
		/// and block.
		/// </summary>
		public override string SymbolId => "BADHEIZKOERPER_" + this.HeizkoerperEntity.VentilPosition.ToString().ToUpper();

		protected override CadBlock CreateCadBlockForPlan(string blockname)
		{
			CadBlock block = new CadBlock(blockname);

            // Halving the length and dividing by 1000 centres the drawing on the origin; a Laenge
            // of 1200 gives x from -0.6 to 0.6.
            double startPointX = -HeizkoerperEntity.Laenge / 2.0 / 1000.0;
			double endPointX = HeizkoerperEntity.Laenge / 2.0 / 1000.0;

			// The lines at y = ±0.025 form a band 0.05 wide. The end circles, radius 0.05 and
			// centred on y = 0, reach past that band on both sides.
			block.Add(new CadLine(new Point3d(startPointX, 0.025, 0.0), new Point3d(endPointX, 0.025, 0.0)) { Format = HeizkoerperSymbol.Format });
			block.Add(new CadLine(new Point3d(startPointX, -0.025, 0.0), new Point3d(endPointX, -0.025, 0.0)) { Format = HeizkoerperSymbol.Format });

			HeizkoerperConnectionBuilder builder = new HeizkoerperConnectionBuilder(this.HeizkoerperEntity, this);
			builder.AddConnectionsForPlan(block, startPointX, endPointX, false);

			double xStart = -HeizkoerperEntity.Laenge / 2.0 / 1000.0, yStart = 0;
            block.Add(new CadCircle(new Point3d(xStart, yStart, 0.0), 0.05) { Format = HeizkoerperSymbol.Format });

			double xEnd = HeizkoerperEntity.Laenge / 2.0 / 1000.0, yEnd = 0;
			block.Add(new CadCircle(new Point3d(xEnd, yEnd, 0.0), 0.05) { Format = HeizkoerperSymbol.Format });

			return block;
		}
    }
}
