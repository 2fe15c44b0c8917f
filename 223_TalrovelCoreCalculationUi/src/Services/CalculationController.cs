using System.Threading.Tasks;
using Talrovel.Core.Calculation.Document;
using Talrovel.Core.Dpni.Contracts;
using Talrovel.Core.Dpni.Contracts.Ui;

namespace Talrovel.Core.Calculation.Ui.Services
{
    /// <summary>
    /// Brings one trade of a calculation document to a calculated state: the host captures the
    /// trade's network from the drawing (the evaluate-network event), then the trade calculates it
    /// (its licence check first) and the messages are refreshed.
    /// </summary>
    internal class CalculationController
    {
        private readonly IDpniTradeItem _trade;
        private readonly ICalculationControllerEvents _events;

        public CalculationController(IDpniTradeItem trade, ICalculationDocument calculationDocument, ICalculationControllerEvents events)
        {
            _trade = trade;
            _events = events;
        }

        /// <summary>
        /// A calculated trade is left as it is. Returns false when the host refuses the capture or
        /// the calculation fails.
        /// </summary>
        public async Task<bool> CaptureAndCalculateIfNecessary()
        {
            if (_trade.Dpni.ProjectState == ProjectState.Calculated)
                return true;

            if (!_events.FireEvaluateNetworkEvent(_trade))
                return false;

            var calculated = await _trade.Dpni.CalculateAsync();
            _events.FireUpdateMessages();
            return calculated;
        }
    }
}
