/*
 * Internal hooks to fire a trade's network evaluation, which returns a bool, and a message update.
 */
using Talrovel.Core.Dpni.Contracts.Ui;

namespace Talrovel.Core.Calculation.Ui.Services
{
    internal interface ICalculationControllerEvents
    {
        bool FireEvaluateNetworkEvent(IDpniTradeItem trade);

        void FireUpdateMessages();
    }
}
