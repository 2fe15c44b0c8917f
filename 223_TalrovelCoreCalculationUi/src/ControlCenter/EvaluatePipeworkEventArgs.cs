/*
 * Carries a trade item, fixed at construction, together with a Cancel flag that event handlers are
 * free to set.
 */
using System;
using Talrovel.Core.Dpni.Contracts.Ui;

namespace Talrovel.Core.Calculation.Ui.ControlCenter
{
    public class EvaluatePipeworkEventArgs : EventArgs
    {
        public IDpniTradeItem DpniTradeItem { get; }
        public bool Cancel { get; set; }

        public EvaluatePipeworkEventArgs(IDpniTradeItem dpniTradeItem)
        {
            DpniTradeItem = dpniTradeItem;
        }
    }
}
