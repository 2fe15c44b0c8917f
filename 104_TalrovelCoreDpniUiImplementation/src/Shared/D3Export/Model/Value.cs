namespace Talrovel.Core.Dpni.Ui.Implementation.Shared.D3Export.Model
{
    /// <summary>An exported value: its type name, its text and its unit (null if it has none).</summary>
    public class Value
    {
        public Value(string type, string content, string unit)
        {
            Type = type;
            Content = content;
            Unit = unit;
        }

        public string Type { get; }

        public string Content { get; }

        public string Unit { get; }
    }
}
