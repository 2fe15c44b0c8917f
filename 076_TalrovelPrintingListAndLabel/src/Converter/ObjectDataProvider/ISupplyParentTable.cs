namespace Talrovel.Printing.ListAndLabel.Converter.ObjectDataProvider
{
    /// <summary>
    /// A table read from an object property: the property it came from and the table above it.
    /// </summary>
    internal interface ISupplyParentTable
    {
        ISupplyParentTable ParentTable { get; }

        string SourcePropertyName { get; }
    }
}
