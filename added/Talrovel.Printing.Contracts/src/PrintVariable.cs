namespace Talrovel.Printing.Contracts
{
    /// <summary>
    /// Eine an- oder abwählbare Option eines Reports, mit ihren Unteroptionen; eine gesperrte
    /// Option lässt sich nicht umschalten, eine unsichtbare wird nicht angezeigt.
    /// </summary>
    public class PrintVariable
    {
        public string Id { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public bool IsChecked { get; set; } = true;

        public bool IsEnabled { get; set; } = true;

        public bool IsVisible { get; set; } = true;

        public PrintVariable[] ChildVariables { get; set; }
    }
}
