using System;
using Talrovel.Core.Calculation.Ui.ControlCenter;
using Talrovel.Core.Calculation.Ui.Services;
using Talrovel.Core.Dpni.Contracts.Ui;

namespace Talrovel.Core.Calculation.Ui
{
    /// <summary>
    /// The control panel's events for calculations started outside it (the parts-list update): the
    /// host captures the trade's network from its drawing on EvaluatePipework (setting Cancel
    /// stops the calculation) and shows the new messages on UpdateMessages.
    /// </summary>
    public static class TalrovelControlPanel
    {
        public static event EventHandler<EvaluatePipeworkEventArgs> EvaluatePipework;

        public static event EventHandler UpdateMessages;

        internal static ICalculationControllerEvents CalculationControllerEventsInvoker { get; } = new EventsInvoker();

        private class EventsInvoker : ICalculationControllerEvents
        {
            public bool FireEvaluateNetworkEvent(IDpniTradeItem trade)
            {
                var args = new EvaluatePipeworkEventArgs(trade);
                EvaluatePipework?.Invoke(this, args);
                return !args.Cancel;
            }

            public void FireUpdateMessages()
            {
                UpdateMessages?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}
