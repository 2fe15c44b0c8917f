/*
 * Plan symbol for bathroom radiators with the id "BHK"; it returns a new named CadBlock after
 * opening and disposing a transaction on the block's database.
 */
using Talrovel.Studio.CadApi.GraphicPrimitives;
using Teigha.Colors;
using Teigha.DatabaseServices;
using Teigha.Geometry;
using CAD = Talrovel.Studio.CadApi;


namespace Talrovel.Studio.Heizlast.Entities.Heizflaechen.Symbole
{
    public class BadezimmerHeizkoerperSymbol : HeizkoerperSymbol
    {
        internal override string SymbolId
        {
            get { return "BHK"; }
        }        

        protected override CadBlock CreateCadBlockForPlan(string blockname)
        {           

            var block = new CadBlock(blockname);
            Transaction trans = null;
            try
            {
                // The block is returned from inside the try, so the finally disposes the
                // transaction before the caller gets the block, without a Commit.
                trans = block.Database.TransactionManager.StartTransaction();
                return block;
            }            
            finally
            {
                // The null check covers StartTransaction throwing before trans is assigned.
                if (null != trans) trans.Dispose();
            }
        }
    }
}
