/*
 * Plan symbol for the T6 radiator: the rectangle and valve from HeizkoerperMitVentilSymbol, plus
 * connections placed at the fixed x positions -0.05 and 0.05 instead of at the body ends.
 */
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Heating.Heizflaechen;
using Talrovel.Core.EntityModel.Heating.Logic.Heizkoerper;
using Talrovel.Studio.Heizlast.Logic.Heizkoerper;
using Teigha.Geometry;

namespace Talrovel.Studio.Heizlast.Symbole
{
	//T6HEIZKOERPER---------------------------------------------
	public class T6HeizkoerperSymbol : HeizkoerperMitVentilSymbol
	{
		internal const string IdGraphischertyp = "t6";

		public override string SymbolId
		{
			get
			{
				// The id is fixed, so AnschlussArt and VentilPosition do not affect the library
				// lookup, but the checksum in the plan block name still changes.
				return "T6HEIZKOERPER";
			}
		}

		protected override CadBlock CreateCadBlockForPlan(string blockname)
		{
			// The base draws the body and valve first, and the connections are then added to the
			// same block.
			CadBlock cadBlock = base.CreateCadBlockForPlan(blockname);

			HeizkoerperConnectionBuilder heizkoerperConnectionBuilder = new HeizkoerperConnectionBuilder(this.HeizkoerperEntity, this);
			heizkoerperConnectionBuilder.AddConnectionsForPlan(cadBlock, -0.05, 0.05, false);

			return cadBlock;
		}
	}
}
