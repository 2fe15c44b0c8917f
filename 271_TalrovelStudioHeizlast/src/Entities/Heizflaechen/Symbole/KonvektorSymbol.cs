/*
 * Convector symbol with id "FKON"; it builds an empty named CadBlock for the plan, opening a
 * transaction on its database and disposing it before return.
 */
using Talrovel.Studio.CadApi.GraphicPrimitives;
using Teigha.DatabaseServices;
using Teigha.Geometry;
using CAD = Talrovel.Studio.CadApi;
using Talrovel.Util;

namespace Talrovel.Studio.Heizlast.Entities.Heizflaechen.Symbole
{
    public class KonvektorSymbol : HeizkoerperSymbol
    {
        internal override string SymbolId
        {
            get { return "FKON"; }
        }

        protected override CadBlock CreateCadBlockForPlan(string blockname)
        {           

            var block = new CadBlock(blockname);
            Transaction trans = null;
            try
            {
                // The block is returned inside the try, so the finally disposes this transaction,
                // uncommitted, before the caller receives the block.
                trans = block.Database.TransactionManager.StartTransaction();

                return block;
            }
            finally
            {
                if (null != trans) trans.Dispose();
            }
        }
    }
}
