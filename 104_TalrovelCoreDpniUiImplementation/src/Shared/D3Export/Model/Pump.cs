namespace Talrovel.Core.Dpni.Ui.Implementation.Shared.D3Export.Model
{
    /// <summary>The operating point of a pump or lifting unit: flow rate and delivery head.</summary>
    public class Pump
    {
        public Pump(string componentId, Value flowRate, Value deliveryHead)
        {
            ComponentId = componentId;
            FlowRate = flowRate;
            DeliveryHead = deliveryHead;
        }

        public string ComponentId { get; }

        public Value FlowRate { get; }

        public Value DeliveryHead { get; }
    }
}
