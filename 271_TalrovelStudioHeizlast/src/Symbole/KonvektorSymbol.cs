/*
 * Plan symbol for a convector: a thin outline along the length, evenly spaced cross lines spanning
 * the full depth, and connections from HeizkoerperConnectionBuilder. SymbolId combines
 * AnschlussArt and VentilPosition in upper case, and the base class uses it for library lookup and
 * block naming.
 */
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Heating.Heizflaechen;
using Talrovel.Core.EntityModel.Heating.Logic.Heizkoerper;
using Talrovel.Studio.Heizlast.Logic.Heizkoerper;
using System;
using System.Linq;
using Teigha.Geometry;

namespace Talrovel.Studio.Heizlast.Symbole
{
	//KONVEKTOR---------------------------------------------
	public class KonvektorSymbol : HeizkoerperSymbol
	{
		internal const string IdGraphischertyp = "convector";

		public override string SymbolId
		{
			get
			{
				return "KONVEKTOR_" + this.HeizkoerperEntity.AnschlussArt.ToString().ToUpper() + "_" + this.HeizkoerperEntity.VentilPosition.ToString().ToUpper();
			}
		}

		protected override CadBlock CreateCadBlockForPlan(string blockname)
		{
			CadBlock cadBlock = new CadBlock(blockname);

			var xLeft = -this.HeizkoerperEntity.Laenge / 2.0 / 1000.0;
			var xRight = this.HeizkoerperEntity.Laenge / 2.0 / 1000.0;
			var yTop = -this.HeizkoerperEntity.Tiefe / 2.0 / 1000.0;
			var yBottom = this.HeizkoerperEntity.Tiefe / 2.0 / 1000.0;

			// yTop is negative for a positive depth, so Min picks yTop/2. For example, Tiefe 100
			// gives yTop -0.05 and yLine -0.025, so the outline spans y ±0.025.
			var yLine = System.Math.Min(0.015, yTop / 2);

			var heizkoerperPoints = new Point3d[] { new Point3d(xLeft, yLine, 0), new Point3d(xRight, yLine, 0), new Point3d(xRight, -yLine, 0), new Point3d(xLeft, -yLine, 0) };

			cadBlock.Add(new CadPolyLine(heizkoerperPoints)
			{
				Format = HeizkoerperSymbol.Format
			}
			);

			// Gives the number of cross lines, one per 50 of length; Laenge 1000 gives 20.
			var numberOfVerticalLines = this.HeizkoerperEntity.Laenge / 50;

			for (int i = 0; i < numberOfVerticalLines; i++)
			{
				// Each line sits in the middle of a 0.05 slot measured from xLeft. For Laenge 1000
				// the first is at -0.475 and the twentieth at 0.475.
				var x = xLeft + (i * 0.05 + 0.025);

				cadBlock.Add(new CadLine(new Point3d(x, yTop, 0), new Point3d(x, yBottom, 0))
				{
					Format = HeizkoerperSymbol.Format
				});
			}

			HeizkoerperConnectionBuilder heizkoerperConnectionBuilder = new HeizkoerperConnectionBuilder(this.HeizkoerperEntity, this);
			// Passes false here, as the valve symbols do, while the panel radiator and radiator
			// pass true.
			heizkoerperConnectionBuilder.AddConnectionsForPlan(cadBlock, xLeft, xRight, false);

			return cadBlock;
		}
	}
}
