namespace Talrovel.Printing.Contracts
{
    /// <summary>
    /// Eine an- oder abwählbare Option eines Reports, mit ihren Unteroptionen.
    /// </summary>
    public class PrintVariable
    {
        public string Id { get; set; }

        public string Name { get; set; }

        public bool IsChecked { get; set; } = true;

        public PrintVariable[] ChildVariables { get; set; }
    }
}
