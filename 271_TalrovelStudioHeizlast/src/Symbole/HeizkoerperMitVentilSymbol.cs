/*
 * Draws the plan view of a radiator with a valve as a CAD block. It draws a rectangle sized from
 * the entity's length and depth, then a valve outline and two short stub lines at one end. Entity
 * sizes are divided by 1000 before use, so the block is built at a thousandth of the stored
 * values. VentilPosition picks the end. The derived T6 and valve radiator symbols call this as
 * their base and then add connections to the returned block.
 */
using Talrovel.Core.CadApi.DrawingInfos;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Heating.Heizflaechen;
using Talrovel.Core.EntityModel.Heating.Logic.Heizkoerper;
using Talrovel.Core.EntityModel.Pipework.Layermodel;
using Talrovel.Studio.Heizlast.Logic.Heizkoerper;
using Talrovel.Studio.Hydraulic.Cad;
using Teigha.Geometry;

namespace Talrovel.Studio.Heizlast.Symbole
{
	public abstract class HeizkoerperMitVentilSymbol : HeizkoerperSymbol
	{
		/// <summary>
		/// Adds a six-point polyline whose open ends sit 0.025 from x at y = ±0.025 and whose tip
		/// reaches 0.15 out. Direction 1 draws it toward +x and -1 mirrors it toward -x.
		/// </summary>
		private static void AddVentil(CadBlock cadBlock, double x, double direction)
		{
			cadBlock.Add(new CadPolyLine(new Point3d[] {
					new Point3d(x+direction*0.025,-0.025,0),
					new Point3d(x+direction*0.05,-0.05,0),
					new Point3d(x+direction*0.15,-0.025,0),
					new Point3d(x+direction*0.15,0.025,0),
					new Point3d(x+direction*0.05,0.05,0),
					new Point3d(x+direction*0.025,0.025,0)})
			{ Format = HeizkoerperSymbol.Format });
		}

		protected override CadBlock CreateCadBlockForPlan(string blockname)
		{
			CadBlock cadBlock = new CadBlock(blockname);

			var xLeft = -this.HeizkoerperEntity.Laenge / 2.0 / 1000.0;
			var xRight = this.HeizkoerperEntity.Laenge / 2.0 / 1000.0;
			// yTop is the negative half depth, so the rectangle is centred on the origin. For
			// example, Laenge 1000 and Tiefe 100 give x from -0.5 to 0.5 and y from -0.05 to 0.05.
			var yTop = -this.HeizkoerperEntity.Tiefe / 2.0 / 1000.0;
			var yBottom = this.HeizkoerperEntity.Tiefe / 2.0 / 1000.0;

			var heizkoerperPoints = new Point3d[] { new Point3d(xLeft, yTop, 0), new Point3d(xRight, yTop, 0), new Point3d(xRight, yBottom, 0), new Point3d(xLeft, yBottom, 0) };

			cadBlock.Add(new CadPolyLine(heizkoerperPoints)
			{
				Format = HeizkoerperSymbol.Format
			});

			// With Rechts the valve is drawn at xLeft pointing in the -x direction. Any other
			// value puts it at xRight pointing in the +x direction.
			if (this.HeizkoerperEntity.VentilPosition == VentilPosition.Rechts)
			{
				AddVentil(cadBlock, xLeft, -1);

				// The two stubs bridge the 0.025 gap between the rectangle edge and the open ends
				// of the valve outline.
				cadBlock.Add(new CadLine(new Point3d(xLeft, -0.025, 0), new Point3d(xLeft - 0.025, -0.025, 0)) { Format = HeizkoerperSymbol.Format });
				cadBlock.Add(new CadLine(new Point3d(xLeft, 0.025, 0), new Point3d(xLeft - 0.025, 0.025, 0)) { Format = HeizkoerperSymbol.Format });
			}
			else
			{
				AddVentil(cadBlock, xRight, 1);

				cadBlock.Add(new CadLine(new Point3d(xRight, -0.025, 0), new Point3d(xRight + 0.025, -0.025, 0)) { Format = HeizkoerperSymbol.Format });
				cadBlock.Add(new CadLine(new Point3d(xRight, 0.025, 0), new Point3d(xRight + 0.025, 0.025, 0)) { Format = HeizkoerperSymbol.Format });
			}

			return cadBlock;
		}
	}
}
