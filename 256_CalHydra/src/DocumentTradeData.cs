using Talrovel.Core.Calculation.Ui;
using Talrovel.Core.Dpni.Contracts.Ui;

namespace CalHydra
{
    /// <summary>
    /// The perspective a trade of the current document was left in.
    /// </summary>
    public class DocumentTradeData
    {
        public DocumentTradeData(IDpniTradeItem tradeItem, PerspectiveType perspectiveType)
        {
            TradeItem = tradeItem;
            PerspectiveType = perspectiveType;
        }

        public IDpniTradeItem TradeItem { get; }

        public PerspectiveType PerspectiveType { get; }
    }
}
