/*
 * Per-trade state kept by DocumentContext: the perspective to restore when the trade is
 * reselected, whether the trade has been activated yet, and its own message collection. The trade
 * value only appears in ToString.
 */
using System;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Calculation.Ui;
using Talrovel.Core.Dpni.Contracts;

namespace Talrovel.Studio.Dpni.Contexts
{
    internal class TradeContext
    {
        private readonly Trade _trade;

        public TradeContext(Trade trade) { _trade = trade; }

        public PerspectiveType ActivePerspective { get; set; }

        /// <summary>
        /// Starts true and is set false by DocumentContext the first time the trade is selected.
        /// </summary>
        public Boolean IsFirstActivation { get; set; } = true;

        public MessageCollection MessageCollection { get; } = new MessageCollection();

        public override string ToString() => $"{nameof(TradeContext)}-{_trade}";
    }
}
