/*
 * Plan symbol for a sectional radiator. It draws a row of six-point section outlines joined by
 * short back and front lines, closes both ends with vertical lines, and then adds connections via
 * HeizkoerperConnectionBuilder. The section count comes from Gliederanzahl or, when that is zero,
 * from Laenge divided by 100.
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
	//RADIATOR---------------------------------------------
	public class RadiatorSymbol : HeizkoerperSymbol
	{
		internal const string IdGraphischertyp = "radiator";

		public override string SymbolId
		{
			get
			{
				return "RADIATOR_" + this.HeizkoerperEntity.AnschlussArt.ToString().ToUpper() + "_" + this.HeizkoerperEntity.VentilPosition.ToString().ToUpper();
			}
		}

		protected override CadBlock CreateCadBlockForPlan(string blockname)
		{
			CadBlock cadBlock = new CadBlock(blockname);

			var xLeft = -this.HeizkoerperEntity.Laenge / 2.0 / 1000.0;
			var xRight = this.HeizkoerperEntity.Laenge / 2.0 / 1000.0;
			// With Gliederanzahl 0 and Laenge 1000 this gives 10 sections.
			var numberOfBeams = this.HeizkoerperEntity.Gliederanzahl == 0 ? this.HeizkoerperEntity.Laenge / 100 : this.HeizkoerperEntity.Gliederanzahl;   //Radia haben standardmäßig 100mm gliederBreite

			var beamWidth = (this.HeizkoerperEntity.Laenge / 1000.0) / numberOfBeams;
			// The head size is a third of the section width; a width of 0.1 gives about 0.0333.
			var beamHeadSize = (beamWidth * 2) / 6;

			var yEvel = this.HeizkoerperEntity.Tiefe / 2.0 / 1000.0;
			double yOvel = yEvel - beamHeadSize / 2;

			var yFar = -this.HeizkoerperEntity.Tiefe / 2.0 / 1000.0;
			var yNear = yFar + beamHeadSize / 2;

			// Places the back and front lines at ±y, taking 80 percent of yOvel but at most 0.03.
			// For Tiefe 100 and width 0.1, yOvel is about 0.0333, so y is about 0.0267.
			var y = Math.Min(yOvel * 0.8, 0.030);

			var backLine_y = y;

			var frontLine_y = -backLine_y;

			var xStartLine1 = 0.0;
			var xStartLine2 = 0.0;

			// Equals beamWidth minus two head sizes, which is the gap between neighbouring section
			// heads; a width of 0.1 gives about 0.0333.
			var feeder = beamWidth * (1 - 2 * beamHeadSize / beamWidth);

			// Starting at -1 adds a pass to the left of the first section. With Laenge 1000 and 10
			// sections its x is -0.55, so its lines run from -0.5167 to -0.4833, ending at the
			// first head.
			for (int i = -1; i < numberOfBeams; i++)
			{
				var x = xLeft + (i * beamWidth + beamWidth / 2);

				xStartLine1 = x - beamHeadSize;
				xStartLine2 = x + beamHeadSize;

				cadBlock.Add(new CadLine(new Point3d(xStartLine2, backLine_y, 0), new Point3d(xStartLine2 + feeder, backLine_y, 0))
				{
					Format = HeizkoerperSymbol.Format
				});

				cadBlock.Add(new CadLine(new Point3d(xStartLine2, frontLine_y, 0), new Point3d(xStartLine2 + feeder, frontLine_y, 0))
				{
					Format = HeizkoerperSymbol.Format
				});

				// For i = -1, a vertical line closes the left end in place of a section outline.
				if (i == -1)
				{
					cadBlock.Add(new CadLine(new Point3d(xStartLine2, backLine_y, 0), new Point3d(xStartLine2, frontLine_y, 0))
					{
						Format = HeizkoerperSymbol.Format
					});
				}
				else
				{
					// The outline runs from the back shoulder at xStartLine1 up to the peak at
					// yEvel, over to xStartLine2, and then down around yFar on the front side.
					cadBlock.Add(new CadPolyLine(new Point3d[] {
						new Point3d(xStartLine1,yOvel,0),
						new Point3d(x,yEvel,0),
						new Point3d(xStartLine2,yOvel,0),
						new Point3d(xStartLine2,yNear,0),
						new Point3d(x,yFar,0),
						new Point3d(xStartLine1,yNear,0)})

					{ Format = HeizkoerperSymbol.Format }
					);
				}
			}

			// xStartLine2 still holds the last section's value. For Laenge 1000, this closing line
			// lies at 0.5167, mirroring the left end.
			cadBlock.Add(new CadLine(new Point3d(xStartLine2 + feeder, backLine_y, 0), new Point3d(xStartLine2 + feeder, frontLine_y, 0))
			{
				Format = HeizkoerperSymbol.Format
			});

			HeizkoerperConnectionBuilder heizkoerperConnectionBuilder = new HeizkoerperConnectionBuilder(this.HeizkoerperEntity, this);
			heizkoerperConnectionBuilder.AddConnectionsForPlan(cadBlock, xLeft, xRight, true);

			return cadBlock;
		}
	}
}
