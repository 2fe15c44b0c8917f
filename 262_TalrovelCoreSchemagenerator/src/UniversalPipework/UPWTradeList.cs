/*
 * Trade list with a lookup by id. The string indexer compares ordinally and ignores case, scans
 * every entry so a later trade with the same id wins over an earlier one, and returns null when
 * none matches.
 */
namespace Talrovel.Core.Schemagenerator.UniversalPipework
{
    public class UPWTradeList : System.Collections.Generic.List<UPWTrade>
    {
        // overloaded indexers
        public new UPWTrade this[string id]
        {
            get
            {
                UPWTrade result = null;
                foreach (UPWTrade trade in this)
                {
                    // string.compare returns 0 if strings are equal
                    if (string.Compare(id, trade.ID, System.StringComparison.OrdinalIgnoreCase) == 0)
                        result = trade;
                }
                return result;
            }
        }

    }
}
