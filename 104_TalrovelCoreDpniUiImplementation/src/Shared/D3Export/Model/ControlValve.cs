namespace Talrovel.Core.Dpni.Ui.Implementation.Shared.D3Export.Model
{
    /// <summary>The setting of an adjustable valve or regulator.</summary>
    public class ControlValve
    {
        public ControlValve(string componentId, Value setting)
        {
            ComponentId = componentId;
            Setting = setting;
        }

        public string ComponentId { get; }

        public Value Setting { get; }
    }
}
